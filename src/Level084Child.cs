/*
 * Piece data: points check letter, where null fits any point, and circles compare type.
 */
using UnityEngine;

public class Level084Child : MonoBehaviour
{
    public string letter = null;
    public string type;
    

    public void Deactivate()
    {
        enabled = false;
    }
}
