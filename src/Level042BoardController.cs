/*
 * Declares victory once every chain reports complete. IsComplete is set at once, and
 * Level042Element checks it to ignore further taps. After two seconds the switchboard is
 * deactivated, the cover is hidden and the door fades in before the level completes.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class Level042BoardController : MonoBehaviour
{
    public Level042Chain[] chains;
    public LocationController controller;
    public SpriteRenderer welcomeCover;
    public SpriteRenderer openedDoor;
    public Level042Switchboard board;
    public bool IsComplete = false;

    public void CheckVictory()
    {
        bool isVictory = true;

        // An empty chains array counts as a win.
        for (int i = 0; i < chains.Length; i++) {
            if (!chains[i].isChainComplete) {
                isVictory = false;
                break;
            }
        }

        if (isVictory) {
            IsComplete = true;
            AudioManager.Instance.PlaySound("Magic");
            StartCoroutine(Complete());
        }
    }

    IEnumerator Complete()
    {
        yield return new WaitForSeconds(2f);

        AudioManager.Instance.PlaySound("Unlock");

        board.Deactivate();
        welcomeCover.enabled = false;

        openedDoor.DOFade(1f, 0.5f).OnComplete(() => {
            controller.CompleteLevel(true);
        });
    }
}
