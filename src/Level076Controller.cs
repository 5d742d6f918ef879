/*
 * Coordinates the shaft puzzle. Buttons call PauseButtons to lock every button briefly after a
 * tap, and then call CheckVictory to test whether all shafts read 0.
 */
using UnityEngine;

public class Level076Controller : MonoBehaviour
{

    public Collider2D skeleton;

    public Level076Shaft[] shafts;

    public Level076Button[] buttons;

    /// <summary>
    /// Each button turns its collider off and turns it back on 0.5 s later, which matches the 0.5 s
    /// shaft tween, so taps cannot stack while shafts are moving.
    /// </summary>
    public void PauseButtons()
    {
        for (int i = 0; i < buttons.Length; i++)
        {
            buttons[i].PauseCollider();
        }
    }

    /// <summary>
    /// Called after each tap's steps; the level is won once every shaft is at 0 together.
    /// </summary>
    public void CheckVictory()
    {
        bool isVictory = true;

        for (int i = 0; i < shafts.Length; i++)
        {
            // Stops at the first shaft that is not at 0. An empty shafts array leaves isVictory
            // true.
            if (shafts[i].state != 0)
            {
                isVictory = false;
                break;
            }
        }

        if (isVictory)
        {
            for (int i = 0; i < shafts.Length; i++)
            {
                shafts[i].enabled = false;
            }

            for(int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Deactivate();
            }

            AudioManager.Instance.PlaySound("Magic");

            // On a win the shafts and buttons are frozen, and the skeleton collider is turned on
            // for the next step.
            skeleton.enabled = true;
        }
    }
}
