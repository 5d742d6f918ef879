/*
 * Opens the plate board on tap and stays off until the board is tapped closed and calls
 * ActivateCollider. Deactivate, called when the puzzle is solved, shows the key and the cover and
 * shuts the button off.
 */
using UnityEngine;

public class Level095Button : TapBehaviour
{
    public GameObject board;
    public GameObject key;
    public SpriteRenderer cover;

    private Collider2D btnCollider;

    private void Start()
    {
        btnCollider = GetComponent<Collider2D>();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        AudioManager.Instance.PlaySound("Tap");
        board.SetActive(true);
        btnCollider.enabled = false;
    }

    public void ActivateCollider()
    {
        btnCollider.enabled = true;
    }

    public void Deactivate()
    {
        key.SetActive(true);
        btnCollider.enabled = false;
        cover.enabled = true;
        enabled = false;
    }
}
