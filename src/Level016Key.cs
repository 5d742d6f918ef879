/*
 * Using the key slides the door lock down while fading it out, then fades in the opened door and
 * completes the level.
 */
using UnityEngine;
using DG.Tweening;

public class Level016Key : MonoBehaviour {
  public LocationController controller;
  public Transform doorLock;
  public SpriteRenderer openedDoor;

  void Start () {
    GetComponent<Entity> ().onUse.AddAction (OnKeyUse);
  }

  void OnKeyUse () {
    AudioManager.Instance.PlaySound ("Unlock");
    // Level completion waits until the 0.7-second lock slide has finished.
    doorLock.DOMoveY (0f, .7f).OnComplete (() => {
      openedDoor.DOFade (1f, .5f);
      controller.CompleteLevel (true);
    });
    doorLock.GetComponent<SpriteRenderer> ().DOFade (0f, .7f);
  }

  void Deactivate () {
    GetComponent<Collider2D> ().enabled = false;
    gameObject.SetActive (false);
    enabled = false;
  }
}
