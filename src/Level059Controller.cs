/*
 * Runs one of two paired ring puzzles. Tapping an element turns it forward one 45° step and turns
 * its next neighbour back one step. The two are then swapped in the elements array, so an index
 * that matched its slot still matches. After each tap the controller checks whether all its
 * elements are at state 1. The level ends only when this controller and otherController are both
 * complete: input stops on both, and after two seconds the board is hidden and the opened doors
 * fade in before CompleteLevel.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;

public class Level059Controller : MonoBehaviour
{
    public Level059Controller otherController;
    public Level059Element[] elements;
    public Collider2D[] colliders;
    public LocationController controller;
    public SpriteRenderer openedDoors;
    public GameObject board;

    public bool isComplete { get; private set; }

    /// <summary>
    /// The ring is treated as eight slots, 0 to 7, with slot 7 wrapping to 0. Example: number 7
    /// gives neighbourIndex 0. Old elements[0] moves to slot 7, its index wrapping from 0 to 7. The
    /// tapped element moves to slot 0, its index wrapping from 7 to 0.
    /// </summary>
    public void SwapElements (int number)
    {
        int neighbourIndex = number + 1;
        if (number == 7)
            neighbourIndex = 0;
        elements[neighbourIndex].MoveBack();

        Level059Element tapped = elements[number];
        elements[number] = elements[neighbourIndex];
        if (elements[number].index != 0)
            elements[number].index--;
        else
            elements[number].index = 7;

        elements[neighbourIndex] = tapped;
        if (elements[neighbourIndex].index != 7)
            elements[neighbourIndex].index++;
        else
            elements[neighbourIndex].index = 0;
    }

    public void CheckVictory ()
    {
        bool isVictory = true;
        for (int i = 0; i < elements.Length; i++)
        {
            if (elements[i].state != 1)
            {
                isComplete = false;
                isVictory = false;
                break;
            }
        }

        // This is recorded even while the partner is unsolved, so the partner's later check can
        // see it. This board's elements also read it and stop re-enabling their colliders.
        if (isVictory)
            isComplete = true;

        if (isVictory && otherController.isComplete)
        {
            AudioManager.Instance.PlaySound("Magic");
            otherController.DeactivateColliders();
            DeactivateColliders();
            StartCoroutine(Complete());
            enabled = false;
        }
    }

    IEnumerator Complete ()
    {
        yield return new WaitForSeconds(2.0f);
        board.SetActive(false);
        AudioManager.Instance.PlaySound("Unlock");
        openedDoors.DOFade(1.0f, 0.5f).OnComplete(() =>
        {
            controller.CompleteLevel();
        });
    }

    public void ActivateColliders ()
    {
        for (int i = 0; i < colliders.Length; i++)
        {
            colliders[i].enabled = true;
        }
    }

    public void DeactivateColliders ()
    {
        for (int i = 0; i < colliders.Length; i++)
        {
            colliders[i].enabled = false;
        }
    }
}
