/*
 * Toggles open and closed like the lock. The cod collider follows the close collider, so it can
 * only be tapped while the ticket is closed. isOpen starts false, so the first tap opens.
 */
using UnityEngine;

public class Level067Ticket : TapBehaviour
{
    public Collider2D open, close, cod;
    private bool isOpen;

    public override void OnTap(Vector2 tapPosition)
    {
        AudioManager.Instance.PlaySound("Tap");
        if (isOpen)
        {
            open.gameObject.SetActive(false);
            close.enabled = true;
            cod.enabled = true;
        }
        else
        {
            open.gameObject.SetActive(true);
            close.enabled = false;
            cod.enabled = false;
        }
        isOpen = !isOpen;
    }
}
