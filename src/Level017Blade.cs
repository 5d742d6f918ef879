/*
 * Dragging the blade hides its shadow and a reset shows it again. Using the blade plays a rip
 * sound, makes the key usable, fades in the key, its shadow and the open cut, then deactivates the
 * blade.
 */
using UnityEngine;
using DG.Tweening;

public class Level017Blade : MonoBehaviour {
  public GameObject key;
  public SpriteRenderer bladeShadow;
  public SpriteRenderer keyShadow;
  public SpriteRenderer openCut;

  void Start () {
    var entity = GetComponent<Entity> ();
    entity.onUse.AddAction (Cut);
    entity.onBeginDrag.AddAction(() => {
      bladeShadow.GetComponent<SpriteRenderer>().enabled = false;
    });
    entity.onReset.AddAction(() => {
      bladeShadow.GetComponent<SpriteRenderer>().enabled = true;
    });
  }

  void Cut () {
    // Cut.
    AudioManager.Instance.PlaySound ("CottonRip");
    // Enabling the key's collider is what lets the key be picked up after the cut.
    key.GetComponent<Collider2D>().enabled = true;
    key.GetComponent<SpriteRenderer>().DOFade (1.01f, .3f);
    keyShadow.DOFade (1.01f, .3f);
    openCut.DOFade (1.01f, .3f);
    Deactivate ();
  }

  void Deactivate () {
    GetComponent<Collider2D>().enabled = false;
    gameObject.SetActive (false);
    enabled = false;
  }
}
