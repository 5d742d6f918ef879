/*
 * Opens the code board on tap and turns off its own collider, the keyboard's, and the lighter's if
 * one is assigned, so only the board takes taps. The board turns them back on when tapped closed.
 * Deactivate shuts the button off once the code is accepted.
 */
using UnityEngine;

public class Level097Button : TapBehaviour
{
    public GameObject board;
    public Collider2D lighter;
    public Collider2D keyboard;

    private Collider2D btnCollider;

    void Start()
    {
        btnCollider = GetComponent<Collider2D>();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        AudioManager.Instance.PlaySound("Tap");
        btnCollider.enabled = false;
        if (lighter != null)
            lighter.enabled = false;
        keyboard.enabled = false;
        board.SetActive(true);
    }

    public void ActivateCollider()
    {
        btnCollider.enabled = true;
    }

    public void Deactivate()
    {
        btnCollider.enabled = false;
        enabled = false;
    }
}
