/*
 * Tapping the button shows the pencils board and disables the button's collider. The board
 * re-enables the collider when it is tapped shut.
 */
using UnityEngine;

public class Level061PencilsBtn : TapBehaviour
{
    public Collider2D board;
    Collider2D btnCollider;

    void Start ()
    {
        btnCollider = GetComponent<Collider2D>();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        btnCollider.enabled = false;
        board.gameObject.SetActive(true);
        AudioManager.Instance.PlaySound("Tap");
    }
}
