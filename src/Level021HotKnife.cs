/*
 * When the entity is used, the password sprite fades in while the red overlay and this sprite fade
 * out over 0.6 s, and the object is hidden once its own fade ends.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level021HotKnife : MonoBehaviour {
	public SpriteRenderer password;
	public SpriteRenderer red;

	void Start () {
		GetComponent<Entity> ().IsDestroy = false;
		GetComponent<Entity> ().minDistanceToUse = 0.8f;
		GetComponent<Entity> ().onUse.AddAction (OnUse);
	}

	private void OnUse() {
		password.DOFade (1.0f, 0.6f);
		red.DOFade (0.0f, 0.6f);
		GetComponent<SpriteRenderer> ().DOFade (0.0f, 0.6f).OnComplete (() => {
			gameObject.SetActive (false);
		});
		// The collider goes off at once, so the fading knife takes no more input.
		GetComponent<Collider2D> ().enabled = false;
		AudioManager.Instance.PlaySound ("Fire", 1.0f);
		this.enabled = false;
	}
}
