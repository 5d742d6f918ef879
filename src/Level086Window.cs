/*
 * A single tap crossfades the closed window into the open one. When the fade ends, the oil
 * collider is enabled.
 */
using DG.Tweening;
using UnityEngine;

public class Level086Window : TapBehaviour
{
    public SpriteRenderer openWindow;
    public Collider2D oil;

    private Collider2D windowCollider;
    private SpriteRenderer windowSprite;

    private void Start()
    {
        windowCollider = GetComponent<Collider2D>();
        windowSprite = GetComponent<SpriteRenderer>();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        // The collider and the component are turned off right away, so the tap can't repeat.
        windowCollider.enabled = false;
        AudioManager.Instance.PlaySound("Valve");
        windowSprite.DOFade(0, 0.3f);
        // The oil can be picked up only once the open window is fully visible.
        openWindow.DOFade(1, 0.3f).OnComplete(() => { oil.enabled = true; });
        enabled = false;
    }
}
