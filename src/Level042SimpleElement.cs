/*
 * Tappable tile that steps through four quarter-turn orientations on each tap; taps are ignored
 * once the board controller reports the puzzle complete.
 */
using UnityEngine;
using DG.Tweening;

public class Level042SimpleElement : TapBehaviour
{
    public int state = 1;

    public Level042BoardController controller;

    public override void OnTap(Vector2 tapPosition)
    {
        if (!controller.IsComplete)
        {
            if (state == 4)
            {
                state = 1;
            }
            else
            {
                state++;
            }
            // Finishes any turn still running, so quick taps start from the exact previous angle.
            transform.DOKill(true);
            // State 1 gives 0 degrees, 2 gives -90, 4 gives -270, then the wrap to 1 returns to 0.
            transform.DORotate(new Vector3(0, 0, -(state - 1) * 90), 0.3f);
            AudioManager.Instance.PlaySound("MenuClick");
        }
    }
}
