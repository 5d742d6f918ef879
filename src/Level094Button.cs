/*
 * Opens the line puzzle board on tap, and turns off its own collider along with the barrel's and
 * the switch's while the board is open. The board turns them back on when it is tapped closed.
 * Deactivate shows the cover and shuts the button off after victory.
 */
using UnityEngine;
using DG.Tweening;

public class Level094Button : TapBehaviour
{
    public GameObject board;
    public SpriteRenderer cover;
    public Level094Barrel barrel;
    public Level094Switch swithBtn;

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
        barrel.ActivateCollider(false);
        swithBtn.ActivateCollider(false);
    }

    public void ActivateCollider()
    {
        btnCollider.enabled = true;
    }

    public void Deactivate()
    {
        cover.enabled = true;
        btnCollider.enabled = false;
        enabled = false;
    }
}
