/*
 * Wall panel whose tap shows or hides the switch board, and which checks the switches for a win.
 * On a win the wall panel and putty stop responding and the switches light up; two seconds later
 * the switches and board vanish and the door fades in before the level completes.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections;

public class Level048Panel : TapBehaviour
{
    public GameObject board;
    bool isOpen;
    public Level048Switch[] switches;
    public SpriteRenderer openedDoor;
    public LocationController controller;
    public Collider2D wallPanel;
    public Collider2D putty;

    public override void OnTap(Vector2 tapPosition)
    {
        AudioManager.Instance.PlaySound("Tap");
        if(!isOpen)
        {
            board.SetActive(true);
        }
        else
        {
            board.SetActive(false);
        }
        isOpen = !isOpen;
    }

    public void CheckVictory()
    {
        bool isVictory = true;
        // Stops at the first switch not in its winning state; with no switches it counts as a win.
        for (int i = 0; i < switches.Length; i++)
        {
            if(switches[i].state != switches[i].winningState)
            {
                isVictory = false;
                break;
            }
        }

        if (isVictory)
        {
            AudioManager.Instance.PlaySound("Magic");
            wallPanel.enabled = false;
            putty.enabled = false;
            for (int i = 0; i < switches.Length; i++)
            {

                // Highlight also turns each switch's collider off, so the solution stays fixed
                // during the delay.
                switches[i].Highlight();
            }
            StartCoroutine(Complete());

        }
    }

    IEnumerator Complete()
    {
        yield return new WaitForSeconds(2);

        for (int i = 0; i < switches.Length; i++)
        {
            switches[i].Dectivate();
        }
        board.SetActive(false);
        AudioManager.Instance.PlaySound("Unlock");
        openedDoor.DOFade(1, 0.5f).OnComplete(delegate ()
        {
            controller.CompleteLevel(true);
        });

    }
}
