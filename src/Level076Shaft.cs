/*
 * A shaft with four positions. Each DoStep advances state 0, 1, 2, 3 and back to 0, and tweens the
 * local Y to that state's height over 0.5 seconds.
 */
using UnityEngine;
using DG.Tweening;

public class Level076Shaft : MonoBehaviour
{
    public int state;
    public Level076Controller controller;

    public void DoStep()
    {
        // Any value of 3 or more wraps to 0. For example, a state of 5 set in the inspector
        // becomes 0 on the first step.
        if(state < 3)
        {
            state++;
        }
        else
        {
            state = 0;
        }

        switch (state)
        {
            case 0:
                transform.DOLocalMoveY(0, 0.5f);
                break;

            case 1:
                transform.DOLocalMoveY(0.25f, 0.5f);
                break;

            case 2:
                transform.DOLocalMoveY(0.95f, 0.5f);
                break;

            case 3:
                transform.DOLocalMoveY(-0.25f, 0.5f);
                break;
        }
    }
}
