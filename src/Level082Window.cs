/*
 * Each tap toggles the board; while it is shown, the button and keyboard colliders are off so taps
 * cannot reach them behind it.
 */
using UnityEngine;

public class Level082Window : TapBehaviour
{
    public Collider2D button;
    public Collider2D board;
    public Collider2D keyboard;

    private bool isOpen = false;

    public override void OnTap(Vector2 tapPosition)
    {
        if (!isOpen)
        {
            AudioManager.Instance.PlaySound("Tap", 1f);

            board.gameObject.SetActive(true);
            button.enabled = false;
            keyboard.enabled = false;
        }
        else
        {
            AudioManager.Instance.PlaySound("Tap", 1f);

            board.gameObject.SetActive(false);
            button.enabled = true;
            keyboard.enabled = true;
        }

        // Flipped after the branch, so the next tap takes the other path.
        isOpen = !isOpen;


    }
}
