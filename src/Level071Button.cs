/*
 * Shows a drop falling past a button. A coroutine keeps sliding the drop down, and a tap while the
 * drop is inside the catch window reports a catch to Level071Controller. Deactivate ends the cycle
 * and hides the drop.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class Level071Button : TapBehaviour {

	public float dropStartDelay;
	public float dropCycleDelay;
	public Level071Controller controller;
	public SpriteRenderer drop;
	private bool isDropAnimated;
	private Collider2D btnCollider;

	void OnEnable() {
		isDropAnimated = true;
		// Each time the button is enabled, the falling animation starts after dropStartDelay.
		Invoke ("StartAnimation", dropStartDelay);
		btnCollider = GetComponent<Collider2D> ();
	}

	public override void OnTap (Vector2 tapPosition)
	{
		float posY = drop.transform.localPosition.y;
		// The catch window is local y -0.8 to 0.2, within the fall from 3.25 down to -1.65.
		if (posY <= 0.2 && posY >= -0.8) {
			AudioManager.Instance.PlaySound ("WaterClick", 1f);
			drop.DOFade (0, 0.2f);
			controller.CatchDrop ();
			// After a catch the collider stays off until the current fall completes and the drop
			// is reset to the top.
			btnCollider.enabled = false;
		} else {
			AudioManager.Instance.PlaySound ("Tap", 1f);
		}
	}

	public void Deactivate() {
		isDropAnimated = false;
		btnCollider.enabled = false;
		StopCoroutine (Drop ());
		drop.gameObject.SetActive (false);
	}

	private void StartAnimation() {
		StartCoroutine (Drop ());
	}

	IEnumerator Drop() {
		// The loop ends once isDropAnimated is false, which Deactivate sets.
		while (isDropAnimated) {
			// Each pass starts a linear tween lasting controller.speed seconds. On completion the
			// drop jumps back to y 3.25 and fades in again.
			drop.transform.DOLocalMoveY (-1.65f, controller.speed).SetEase(Ease.Linear).OnComplete(() => {
				btnCollider.enabled = true;
				drop.transform.localPosition = new Vector3 (drop.transform.localPosition.x, 3.25f, drop.transform.localPosition.z);
				drop.DOFade(1, 0.1f);
			});
			yield return new WaitForSeconds(dropCycleDelay);
		}
	}
}
