/*
 * Each tap fades in one more seed and plays a tap sound. The third tap reveals the rooster, its
 * shadow and the key, hides the fence rooster and stops further taps.
 */
using UnityEngine;
using DG.Tweening;

public class Level016Sunflower : TapBehaviour {
  public SpriteRenderer rooster;
  public SpriteRenderer roosterShadow;
  public GameObject key;
  public GameObject fenceRooster;
  public SpriteRenderer[] seeds = new SpriteRenderer[3];
  private int currTap = 0;

  public override void OnTap (Vector2 tapPosition) {
    seeds [currTap].DOFade (1f, .5f);
    AudioManager.Instance.PlaySound("Tap");

    // currTap goes 0, 1, 2 on successive taps, so it indexes all three seeds and is never
    // incremented past 2.
    if (currTap == 2) {
      AudioManager.Instance.PlaySound("Magic");
      rooster.enabled = true;
      roosterShadow.enabled = true;
      key.GetComponent<SpriteRenderer>().DOFade(1f, .5f);
      key.GetComponent<Collider2D>().enabled = true;
      fenceRooster.SetActive(false);
      Deactivate();
    } else {
      currTap++;
    }
  }

  void Deactivate () {
    GetComponent<Collider2D>().enabled = false;
    enabled = false;
  }
}
