/*
 * Checks whether every price equals its correctPrice. On a full match it freezes all prices, and a
 * second later slides this object to x -4.3 while turning the wheel 180 degrees. It then fades in
 * the doors and completes the level.
 */
using UnityEngine;
using DG.Tweening;

public class Level072Controller : MonoBehaviour {
	public Transform wheel;
	public Level072Price[] prices;
	public SpriteRenderer openedDoors;
	public LocationController controller;

	void Start () {
	
	}

	public void CheckVictory() {
		bool isVictory = true;
		// With an empty prices array the check counts as a victory at once.
		for (int i = 0; i < prices.Length; i++) {
			if (prices [i].price != prices [i].correctPrice) {
				isVictory = false;
				break;
			}
		}

		if (isVictory) {
			for (int i = 0; i < prices.Length; i++) {
				prices [i].Deactivate ();
			}
			AudioManager.Instance.PlaySound ("Magic", 1f);
			Invoke ("Complete", 1f);
		}
	}

	void Complete() {
		this.transform.DOMoveX (-4.3f, 1.5f).OnComplete (() => {
			AudioManager.Instance.PlaySound ("Unlock", 1f);
			openedDoors.DOFade (1, 0.5f).OnComplete (() => {
				controller.CompleteLevel (true);
			});
		});
		wheel.DORotate (new Vector3 (0, 0, 180), 1.5f);
	}
}
