/*
 * Opens and closes a board on tap, moving it with 0.5-second tweens. It swaps which collider is
 * live, so the button can be tapped only while the board is closed.
 */
using UnityEngine;
using DG.Tweening;

public class Level075Controller : TapBehaviour
{

    public Collider2D button;
    public Collider2D board;

    private bool isOpen;

    public override void OnTap(Vector2 tapPosition)
    {
        if (isOpen)
        {
            board.enabled = false;
            board.transform.DOLocalMoveY(5.5f, 0.5f);
            button.enabled = true;
        }
        else
        {
            // The board's collider turns on only after the move ends, so the board cannot be
            // tapped while it is still sliding.
            board.transform.DOMoveY(0, 0.5f).OnComplete(() =>
            {
                board.enabled = true;
            });

            button.enabled = false;
        }

        AudioManager.Instance.PlaySound("Tap");
        isOpen = !isOpen;
    }
}
