/*
 * Counts requiredFigures down as figures snap into place. At zero, the lights fade in. At 0.6 s
 * the figures and lights fade out, and at 1.6 s the board hides, the doors fade in and the level
 * completes.
 */
using UnityEngine;
using DG.Tweening;

public class Level079Board : MonoBehaviour
{

    public SpriteRenderer[] lights;
    public SpriteRenderer[] figures;
    public SpriteRenderer doors;

    public LocationController controller;
    public int requiredFigures;

    public void AddFigure()
    {
        // For example, with 3 set in the inspector, the third figure brings the count to 0. Any
        // further calls make it negative and do not trigger the finish again.
        requiredFigures--;

        if(requiredFigures == 0)
        {
            AudioManager.Instance.PlaySound("Magic");

            for (int i = 0; i < lights.Length; i++)
            {
                lights[i].DOFade(1, 0.6f);
            }

            // Timing: the lights fade in from 0 to 0.6 s and everything fades out from 0.6 to 1.2
            // s, which leaves 0.4 s before Complete.
            Invoke("FadeFigures", 0.6f);
            Invoke("Complete", 1.6f);
        }
    }

    void FadeFigures()
    {
        for (int i = 0; i < figures.Length; i++)
        {
            figures[i].DOFade(0, 0.6f);
        }

        for (int i = 0; i < lights.Length; i++)
        {
            lights[i].DOFade(0, 0.6f);
        }
    }

    void Complete()
    {
        gameObject.SetActive(false);
        enabled = false;

        AudioManager.Instance.PlaySound("Unlock");

        doors.DOFade(1, 0.5f).OnComplete(() =>
        {
            controller.CompleteLevel(true);
        });
    }
}
