using UnityEngine;
using DG.Tweening;

/// <summary>
/// Lock board. Closing it restores the button and the keyboard, and also the lighter if one is
/// assigned.
/// </summary>
public class Level097Board : TapBehaviour
{
    public Level097Button button;
    public Collider2D lighter;
    public Collider2D keyboard;

    public override void OnTap(Vector2 tapPosition)
    {
        gameObject.SetActive(false);
        button.ActivateCollider();
        AudioManager.Instance.PlaySound("Tap");
        // The lighter may be unassigned. It is checked for null on both enable and disable.
        if (lighter != null)
            lighter.enabled = true;
        keyboard.enabled = true;
    }

    /// <summary>
    /// Stops further taps once the code has been accepted.
    /// </summary>
    public void Deactivate()
    {
        // Fetched here, as the board may be switched off before it was ever shown.
        GetComponent<Collider2D>().enabled = false;
        enabled = false;
    }
}
