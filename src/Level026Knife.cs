/*
 * Using the knife cuts the rope. The rope is hidden, and the key is reparented under tr and falls
 * to y -1.15 while turning to -90 degrees. The key's collider is then enabled so it can be picked
 * up.
 */
using DG.Tweening;
using UnityEngine;

public class Level026Knife : MonoBehaviour {
	public GameObject rope;
	public GameObject key;
	public Transform tr;
	public SpriteRenderer shadow;
	private Transform keyTr;
	private Entity knifeEntity;

	void Start () {
		knifeEntity = GetComponent<Entity> ();
		keyTr = key.GetComponent<Transform> ();
		// The shadow hides while the knife is dragged and returns on reset.
		knifeEntity.onBeginDrag.AddAction (() => {
			shadow.enabled = false;
		});
		knifeEntity.onReset.AddAction (() => {
			shadow.enabled = true;
		});
		knifeEntity.onUse.AddAction (OnCutRope);
		knifeEntity.minDistanceToUse = 1.0f;
	}

	private void OnCutRope() {
		AudioManager.Instance.PlaySound ("SlashCut", 1.0f);
		keyTr.SetParent (tr);
		rope.SetActive (false);
		keyTr.DOMoveY (-1.15f, 0.5f);
		keyTr.DORotate (new Vector3 (0.0f, 0.0f, -90.0f), 0.5f);
		key.GetComponent<Collider2D> ().enabled = true;
	}
}
