/*
 * One tap cross-fades the closed sprite to the open one, plays a paper sound, and then disables
 * both the collider and the component so the book opens only once.
 */
using DG.Tweening;
using UnityEngine;

public class Level067Book : TapBehaviour
{
    public SpriteRenderer close, open;
    private Collider2D bookCollider;

    private void Start()
    {
        bookCollider = GetComponent<Collider2D>();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        close.DOFade(0, 0.5f);
        open.DOFade(1, 0.5f);
        AudioManager.Instance.PlaySound("Paper");
        bookCollider.enabled = false;
        enabled = false;
    }
}
