/*
 * Counts boards still to solve, starting at 3. The first finish shows boards[1], the second shows
 * boards[0], and the third fades in the opened doors and completes the level.
 */
using DG.Tweening;
using UnityEngine;

public class Level060Controller : MonoBehaviour
{
    public SpriteRenderer openedDoors;
    public LocationController controller;
    public GameObject[] boards;

    int doors = 3;

    public void DeleteDoor ()
    {
        doors--;
        if (doors == 0)
        {
            openedDoors.DOFade(1.0f, 0.5f).OnComplete(() =>
            {
                controller.CompleteLevel();
            });
        }
        else
        {
            boards[doors - 1].SetActive(true);
        }
    }
}
