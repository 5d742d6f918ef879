/*
 * Checks whether every plate sits on its winning place and, if so, runs the ending: plates lock at
 * once, then after two seconds they disappear, the stands hide and the door fades in before the
 * level completes.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections;

public class Level046Controller : MonoBehaviour
{
    public SpriteRenderer openedDoor;
    public SpriteRenderer stand1;
    public SpriteRenderer stand2;
    public Level046Plate[] plates;
    public LocationController controller;

    internal void CheckVictory()
    {
        bool isVictory = true;
        // Stops at the first plate that is out of place; an empty plates array counts as a win.
        for (int i = 0; i < plates.Length; i++)
        {
            if (plates[i].currPlace != plates[i].winningPlace)
            {
                isVictory = false;
                break;
            }
        }
        if (isVictory)
        {
            // Colliders go off right away so no plate can be moved during the two-second pause.
            for (int i = 0; i < plates.Length; i++)
            {
                plates[i].DeactivateCollider();
            }
            AudioManager.Instance.PlaySound("Magic");
            StartCoroutine(Complete());
        }
    }

    IEnumerator Complete()
    {
        yield return new WaitForSeconds(2);

        for (int i = 0; i < plates.Length; i++)
        {
            plates[i].Deactivate();
        }
        stand1.enabled = false;
        stand2.enabled = false;

        AudioManager.Instance.PlaySound("Unlock");
        openedDoor.DOFade(1, 0.5f).OnComplete(delegate ()
        {
            controller.CompleteLevel(true);
        });
    }
}
