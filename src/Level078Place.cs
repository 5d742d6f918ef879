/*
 * A grid node for the figure puzzle: a busy flag plus links to up to four neighbours, each null
 * where there is no neighbour.
 */
using UnityEngine;

public class Level078Place : MonoBehaviour
{

    public bool isBusy;

    public Level078Place downPlace;
    public Level078Place upPlace;
    public Level078Place rightPlace;
    public Level078Place leftPlace;
}
