/*
 * Opens the puzzle board; the controller re-enables the collider when the board is closed and
 * calls Deactivate once the puzzle is solved.
 */
using UnityEngine;

public class Level084Button: TapBehaviour
{
    public GameObject board;

    private Collider2D btnCollider;

    private void Start()
    {
        btnCollider = GetComponent<Collider2D>();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        AudioManager.Instance.PlaySound("Tap", 1f);
        board.SetActive(true);
        // Off while the board is open.
        btnCollider.enabled = false;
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
