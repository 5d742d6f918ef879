using UnityEngine;
using DG.Tweening;

/// <summary>
/// The big pill box: keeps one bottle open at a time and opens the door once every cell holds its
/// prescribed number of pills.
/// </summary>
public class Level045PillsController : MonoBehaviour
{
    public Level045PillsBottle[] bottles;
    public Level045PillsCell[] cells;
    /// <summary>
    /// The prescription: how many pills each cell must hold, in the order of cells.
    /// </summary>
    public int[] requiredPills;
    public SpriteRenderer openedDoor;
    public LocationController controller;
    public bool isCoversOpen;

    Level045PillsBottle openedBottle;

    /// <summary>
    /// Called by a bottle that has just opened. Every open bottle moves to the same spot, so the one
    /// opened before goes back.
    /// </summary>
    public void OpenBox()
    {
        Level045PillsBottle newBottle = null;
        for (int i = 0; i < bottles.Length; i++)
        {
            if (bottles[i].isOpen && bottles[i] != openedBottle)
            {
                newBottle = bottles[i];
            }
        }

        if (openedBottle != null)
        {
            openedBottle.CloseBottle();
        }
        openedBottle = newBottle;
    }

    public void CheckPills()
    {
        for (int i = 0; i < cells.Length; i++)
        {
            if (cells[i].PillsCount != requiredPills[i])
            {
                return;
            }
        }

        for (int i = 0; i < bottles.Length; i++)
        {
            // Bottles and cells stop taking taps during the pause before completion.
            bottles[i].DeactivateCollider();
        }
        AudioManager.Instance.PlaySound("Magic");
        Invoke("Complete", 1.5f);
    }

    void Complete()
    {
        for (int i = 0; i < bottles.Length; i++)
        {
            bottles[i].Deactivate();
        }

        AudioManager.Instance.PlaySound("Unlock");
        openedDoor.DOFade(1, 0.5f).OnComplete(() =>
        {
            controller.CompleteLevel(true);
        });
    }
}
