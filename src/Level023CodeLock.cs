/*
 * A correct code plays the unlock sound and fades in the opened door before the base handling
 * runs.
 */
using DG.Tweening;
using UnityEngine;

public class Level023CodeLock : Keyboard {
	public SpriteRenderer openedDoor;

	public override void OnCorrectPassword() {
		AudioManager.Instance.PlaySound ("Unlock", 1.0f);
		openedDoor.DOFade (1.0f, 0.5f);
		base.OnCorrectPassword ();
	}
}
