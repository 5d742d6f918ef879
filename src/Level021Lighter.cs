/*
 * Runs the heating step. Dragging the lighter hides its shadow and a reset brings it back. Using
 * it swaps the cold knife for the hot one, lights the fire and fades the red knife in over three
 * seconds. When that fade ends, the lighter, floor shadow and fire fade out.
 */
using DG.Tweening;
using UnityEngine;

public class Level021Lighter : MonoBehaviour {
	public SpriteRenderer shadow;
	public SpriteRenderer floorShadow;
	public SpriteRenderer redKnife;
	public SpriteRenderer fire;
	public GameObject knife;
	public GameObject hotKnife;

	void Start () {
		Entity lighter = GetComponent<Entity> ();
		lighter.minDistanceToUse = 1.0f;
		lighter.IsDestroy = false;
		lighter.onBeginDrag.AddAction (() => {
			shadow.enabled = false;
		});
		lighter.onReset.AddAction (() => {
			shadow.enabled = true;
		});
		lighter.onUse.AddAction (HeatKnife);
	}

	private void HeatKnife() {
		GetComponent<Collider2D> ().enabled = false;
		transform.position = new Vector3 (-0.1f, -1.0f, -0.01f);
		floorShadow.enabled = true;
		hotKnife.SetActive (true);
		knife.SetActive (false);
		fire.enabled = true;
		AudioManager.Instance.PlaySound ("Steam", 1.0f);
		redKnife.DOFade (1.0f, 3.0f).OnComplete (DeactivateLighter);
	}

	private void DeactivateLighter(){
		// The hot knife's collider turns on only now, three seconds after heating began, once the
		// red fade completes.
		hotKnife.GetComponent<Collider2D> ().enabled = true;
		GetComponent<SpriteRenderer> ().DOFade (0.0f, 0.5f);
		floorShadow.DOFade (0.0f, 0.5f);
		fire.DOFade (0.0f, 0.5f);
	}
}
