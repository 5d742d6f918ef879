/*
 * Counts caught drops. Each catch raises the cover and shortens the drop fall time by 0.05. After
 * 25 catches it stops every button and shows the picture, and 1.5 seconds later it fades in the
 * doors and completes the level.
 */
using UnityEngine;
using DG.Tweening;

public class Level071Controller : MonoBehaviour {
	public float speed;
	public Transform cover;
	public SpriteRenderer doors;
	public SpriteRenderer picture;
	public Level071Button[] buttons;
	public LocationController controller;

	private int counter = 25;

	public void CatchDrop() {
		counter--;
		// A step still running is finished first, so each catch raises the cover by the full 0.136.
		cover.DOKill (true);
		// Twenty-five catches raise the cover by 3.4 in total.
		cover.DOLocalMoveY (cover.localPosition.y + 0.136f, 0.1f);
		if (counter == 0) {
			for (int i = 0; i < buttons.Length; i++) {
				buttons [i].Deactivate ();
			}
			AudioManager.Instance.PlaySound ("Magic", 1f);
			Invoke ("Complete", 1.5f);
			picture.enabled = true;
		}
		// Buttons use speed as their fall duration, so lowering it makes drops fall faster. For
		// example, 2.0 becomes 1.5 after ten catches.
		speed -= 0.05f;
	}

	void Complete() {
		this.gameObject.SetActive (false);
		AudioManager.Instance.PlaySound ("Unlock", 1f);
		doors.DOFade (1, 0.5f).OnComplete (() => {
			controller.CompleteLevel (true);
			this.enabled = false;
		});
	}
}
