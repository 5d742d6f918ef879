/*
 * Checks whether every figure sits on its home place. If so, after 1.5 seconds it hides the board,
 * fades the doors in and completes the level.
 */
using UnityEngine;
using DG.Tweening;

public class Level078Controller : MonoBehaviour
{

    public SpriteRenderer doors;

    public Level078Figure[] figures;

    public LocationController controller;

    public void CheckVictory()
    {
        var isVictory = true;

        // Called from a figure's CheckHome each time that figure arrives home. The loop stops at
        // the first figure that is away from home, and with no figures the check counts as a win.
        for(int i = 0; i < figures.Length; i++)
        {
            if(figures[i].currPlace != figures[i].homePlace)
            {
                isVictory = false;
                break;
            }
        }

        if (isVictory)
        {
            Invoke("Complete", 1.5f);
        }
    }

    void Complete()
    {
        gameObject.SetActive(false);
        AudioManager.Instance.PlaySound("Unlock");

        doors.DOFade(1, 0.5f).OnComplete(() =>
        {
            controller.CompleteLevel(true);
        });
        enabled = false;
    }
}
