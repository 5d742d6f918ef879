/*
 * A keypad for the door: on a correct password it plays the unlock sound, fades in the opened door
 * and lock, runs the base handling, and hides itself.
 */
using DG.Tweening;
using UnityEngine;

public class Level091CodeLock : Keyboard
{
    public SpriteRenderer openedDoor;
    public SpriteRenderer openedLock;

    public override void OnCorrectPassword() {
        AudioManager.Instance.PlaySound("Unlock");
        openedDoor.DOFade(1, 0.5f);
        openedLock.DOFade(1, 0.5f);
        base.OnCorrectPassword();
        gameObject.SetActive(false);
    }
}
