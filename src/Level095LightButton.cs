/*
 * A one-shot switch. The tap lights the green button, then fades in the hint and tints the
 * ultraviolet light over 0.5 s. It then disables both its collider and itself so it cannot fire
 * again.
 */
using UnityEngine;
using DG.Tweening;

public class Level095LightButton : TapBehaviour
{
    public SpriteRenderer greenButton;
    public SpriteRenderer ultravioletLight;
    public SpriteRenderer hint;

    private Collider2D btnCollider;

    private void Start()
    {
        btnCollider = GetComponent<Collider2D>();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        btnCollider.enabled = false;
        greenButton.enabled = true;
        hint.DOFade(1f, 0.5f);
        ultravioletLight.DOColor(new Color32(114, 0, 255, 156), 0.5f);
        AudioManager.Instance.PlaySound("MenuClick");
        enabled = false;
    }
}
