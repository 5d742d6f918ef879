/*
 * Opens the swap puzzle board on tap and stays off until the board is tapped closed and calls
 * ActivateCollider. Deactivate, called on victory, also hides the button object.
 */
using UnityEngine;

public class Level098Button : TapBehaviour
{
    public GameObject board;

    private Collider2D btnCollider;

    private void Start()
    {
        btnCollider = GetComponent<Collider2D>();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        AudioManager.Instance.PlaySound("Tap");
        btnCollider.enabled = false;
        board.SetActive(true);
    }

    public void ActivateCollider()
    {
        btnCollider.enabled = true;
    }

    public void Deactivate()
    {
        btnCollider.enabled = false;
        gameObject.SetActive(false);
        enabled = false;
    }
}
