/*
 * Tapping the ivy fades it out, then enables the button's collider and hides the ivy.
 */
using UnityEngine;
using DG.Tweening;

public class Level018Ivy : TapBehaviour {
  public Collider2D button;
  private SpriteRenderer ivySprite;
  private Collider2D ivyCollider;

  public override void OnTap (Vector2 tapPosition) {
    // Turning off the collider first means the ivy stops receiving hits during the fade.
    ivyCollider.enabled = false;
    ivySprite.DOFade (0f, .5f).OnComplete (() => {
      button.enabled = true;
      gameObject.SetActive (false);
      enabled = false;
    });
    AudioManager.Instance.PlaySound("BreakWood");
  }

  void Start () {
    // OnTap uses these cached references, so Start must run before the first tap.
    ivySprite = GetComponent<SpriteRenderer>();
    ivyCollider = GetComponent<Collider2D>();
  }
}
