/*
 * Handles a draggable figure from the board's inventory. Dropped within 0.6 of its boardPosition,
 * it snaps there, leaves the inventory, and counts toward the board. Otherwise it shrinks back to
 * its startPosition. Placing it hands upperElement its own target, so a stacked figure can only be
 * placed after the one beneath it.
 */
using UnityEngine;
using DG.Tweening;

public class Level073InventoryItem : MonoBehaviour {
	public Vector3 startPosition;
	public Transform boardPosition;
	public Transform upperElementPos;
	public Level073Board controller;
	public Level073InventoryItem upperElement;
	private Collider2D itemCollider;
	private FreeDragBehaviours behaviour;

	void Start () {
		itemCollider = GetComponent<Collider2D> ();
		behaviour = GetComponent<FreeDragBehaviours> ();
		behaviour.onEndDrag.AddAction (OnEndDrag);
		behaviour.onBeginDrag.AddAction (OnBeginDrag);
	}

	private void OnBeginDrag() {
		ChangeZ (true);
		// The item grows to full size while dragged, and ReturnToInventory shrinks it back to 0.5.
		this.transform.localScale = new Vector3 (1, 1, 1);
	}

	void OnEnable() {
		// The local position at enable becomes the return point, though drawInventory may
		// overwrite it.
		startPosition = this.transform.localPosition;
	}

	private void OnEndDrag() {
		ChangeZ (false);
		// A null boardPosition means the item has no slot yet, as with an upper figure whose base
		// is not placed, so it always returns.
		if (boardPosition != null) {
			if (System.Math.Abs (boardPosition.position.x - this.transform.position.x) < 0.6f) {
				if (System.Math.Abs (boardPosition.position.y - this.transform.position.y) < 0.6f) {
					itemCollider.enabled = false;
					this.transform.position = boardPosition.position;
					// Removing the item and then redrawing closes the gap it leaves in the row.
					controller.inventoryItems.Remove (this);
					controller.drawInventory ();
					AudioManager.Instance.PlaySound ("Tap", 1f);
					controller.AddFigure ();
					if (upperElement != null) {
						upperElement.boardPosition = upperElementPos;
					}
					return;
				}
			}
			ReturnToInventory ();
		} else {
			ReturnToInventory ();
		}
	}

	void ReturnToInventory() {
		// The collider is off during the 0.5 second return, so the item cannot be grabbed in
		// mid-flight.
		itemCollider.enabled = false;
		this.transform.DOScale (new Vector3 (0.5f, 0.5f, 1), 0.5f);
		this.transform.DOLocalMove (startPosition, 0.5f).OnComplete (() => {
			itemCollider.enabled = true;
		});
	}

	void ChangeZ(bool isUp) {
		var position = this.transform.localPosition;
		if (isUp) {
			this.transform.localPosition = new Vector3 (position.x, position.y, -0.03f);
		} else {
			this.transform.localPosition = new Vector3 (position.x, position.y, -0.01f);
		}
	}
}
