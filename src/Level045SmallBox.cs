/*
 * Small box that opens on its first tap: every open cover sprite is shown, every closed one
 * hidden, and the big box is told its covers are open.
 */
using UnityEngine;

public class Level045SmallBox : TapBehaviour
{
    public SpriteRenderer[] openCovers;
    public SpriteRenderer[] closeCovers;
    public Level045PillsController bigBox;

    Collider2D boxCollider;

    public override void OnTap(Vector2 tapPosition)
    {
        AudioManager.Instance.PlaySound("Tap");
        for (int i = 0; i < openCovers.Length; i++)
        {
            openCovers[i].enabled = true;
        }
        for (int i = 0; i < closeCovers.Length; i++)
        {
            closeCovers[i].enabled = false;
        }
        bigBox.isCoversOpen = true;
        // With its collider off the box cannot be tapped again.
        boxCollider.enabled = false;
    }

    private void Start()
    {
        boxCollider = GetComponent<Collider2D>();
    }
}
