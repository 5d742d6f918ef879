/*
 * Handles the oil can Entity, whose shadow hides while it is dragged and returns on reset. Using
 * it on anything other than the rust sends it back and makes the rust its only target. Using it on
 * the rust removes the rust and enables the valve collider.
 */
using UnityEngine;
using DG.Tweening;

public class Level074Oiler : MonoBehaviour {
	public Collider2D valve;
	public SpriteRenderer shadow;
	public SpriteRenderer rust;
	private Entity oilerEntity;
	private Collider2D oilerCollider;
	void Start () {
		oilerEntity = GetComponent<Entity> ();
		oilerEntity.IsDestroy = false;
		oilerEntity.minDistanceToUse = 1;
		oilerEntity.onBeginDrag.AddAction (() => shadow.enabled = false);
		oilerEntity.onReset.AddAction (() => shadow.enabled = true);
		oilerEntity.onUse.AddAction (OnOilerUse);
		oilerCollider = GetComponent<Collider2D> ();
	}
	
	private void OnOilerUse() {
		oilerCollider.enabled = false;
		// Level074Stone adds the oil to this Entity's objects, so a use on the oil takes this
		// branch and swaps the target list to the rust alone.
		if (oilerEntity.GetUsedObject () != rust.transform) {
			AudioManager.Instance.PlaySound ("Water", 1f);
			this.transform.DOMove (oilerEntity.startPosition, 0.5f).OnComplete (() => oilerCollider.enabled = true);
			oilerEntity.objects.Clear ();
			oilerEntity.objects.Add (rust.transform);
		} else {
			AudioManager.Instance.PlaySound ("WaterClick", 1f);
			// The collider is not turned back on here, so the oiler cannot be used again after
			// reaching the rust.
			this.transform.DOMove (oilerEntity.startPosition, 0.5f);
			rust.enabled = false;
			valve.enabled = true;
		}
	}
}
