/*
 * When the key's Entity is used, plays the unlock sound, fades the opened-door sprite fully in
 * over half a second and only then completes the level.
 */
using UnityEngine;
using DG.Tweening;

public class Level050Key : MonoBehaviour {

	public SpriteRenderer openedDoor;
	public LocationController controller;
	
	void Start () {
		GetComponent<Entity>().onUse.AddAction(OnKeyUse);
	}

	void OnKeyUse()
    {
		AudioManager.Instance.PlaySound("Unlock", 1f);
		openedDoor.DOFade(1, 0.5f)
			.OnComplete(() => { controller.CompleteLevel(true); });
	}
}
