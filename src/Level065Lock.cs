/*
 * Each tap flips between open and closed. Opening shows the open object and disables the closed
 * collider, and the next tap reverses both. isOpen starts false, so the first tap opens.
 */
using UnityEngine;

public class Level065Lock : TapBehaviour
{
    public Collider2D open, close;
    private bool isOpen;

    public override void OnTap(Vector2 tapPosition)
    {
        AudioManager.Instance.PlaySound("Tap");
        if (isOpen)
        {
            open.gameObject.SetActive(false);
            close.enabled = true;
        }
        else
        {
            open.gameObject.SetActive(true);
            close.enabled = false;
        }
        isOpen = !isOpen;
    }
}
