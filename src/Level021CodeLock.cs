/*
 * A correct password plays the unlock sound and fades in the opened door and lock before the base
 * handling runs.
 */
using DG.Tweening;
using UnityEngine;

public class Level021CodeLock : Keyboard {
  public SpriteRenderer openedDoor;
  public SpriteRenderer openedLock;

  public override void OnCorrectPassword () {
    AudioManager.Instance.PlaySound("Unlock");
    openedDoor.DOFade(1f, .5f);
    openedLock.DOFade(1f, .5f);
    base.OnCorrectPassword();
  }
}
