/*
 * When the key's Entity is used, plays the unlock sound, fades the opened-doors sprite fully in
 * over half a second and only then completes the level.
 */
using UnityEngine;
using DG.Tweening;

public class Level051Key : MonoBehaviour {

	public SpriteRenderer openedDoors;
	public LocationController controller;

	void Start () {
		GetComponent<Entity>().onUse.AddAction(OnKeyUse);
	}

	void OnKeyUse()
    {
		AudioManager.Instance.PlaySound("Unlock", 1f);
		openedDoors.DOFade(1, 0.5f)
			.OnComplete(() => { controller.CompleteLevel(true); });
	}
}
