/*
 * The key hides its shadow while being dragged and restores it on reset. Using the key fades in
 * the opened door, completes the level once that fade ends, and deactivates the key.
 */
using UnityEngine;
using DG.Tweening;

public class Level017Key : MonoBehaviour {
  public LocationController controller;
  public SpriteRenderer openedDoor;
  public SpriteRenderer keyShadow;

  void Start () {
    GetComponent<Entity> ().onUse.AddAction (OnKeyUse);
    GetComponent<Entity>().onBeginDrag.AddAction(() => {
      keyShadow.GetComponent<SpriteRenderer>().enabled = false;
    });
    GetComponent<Entity>().onReset.AddAction(() => {
      keyShadow.GetComponent<SpriteRenderer>().enabled = true;
    });
  }

  void OnKeyUse () {
    AudioManager.Instance.PlaySound ("Unlock");
    openedDoor.DOFade (1f, .5f).OnComplete (() => {
      controller.CompleteLevel (true);
    });
    // The key is deactivated at once, without waiting for the door fade; the fade's callback
    // completes the level.
    Deactivate ();
  }

  void Deactivate () {
    GetComponent<Collider2D>().enabled = false;
    gameObject.SetActive (false);
    enabled = false;
  }
}
