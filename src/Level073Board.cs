/*
 * Shows the inventory board. Collected items are laid out in a row, and each figure placed on its
 * slot lowers requiredFigures. At zero the truck and board stop taking taps, and 1.6 seconds later
 * the truck drives off and the doors fade in. Tapping the board hides it.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public class Level073Board : TapBehaviour {
	public Collider2D truck;
	public List<Level073InventoryItem> inventoryItems;
	public SpriteRenderer doors;
	public LocationController controller;
	public int requiredFigures;

	private Collider2D boardCollider;
	void Start () {
		boardCollider = GetComponent<Collider2D> ();
	}

	/// <summary>
	/// The items are laid out again every time the board is shown.
	/// </summary>
	void OnEnable() {
		 drawInventory ();
	}

	public void drawInventory() {
		for (int i = 0; i < inventoryItems.Count; i++) {
			// The first four items sit at x 0, 1.1, 2.2 and 3.3, and their return point is set
			// there. Later items go to x = i*2, for example 8 for index 4, and keep their earlier
			// startPosition.
			if (i < 4) {
				inventoryItems [i].transform.localPosition = new Vector3 (i * 1.1f, 0, -0.01f);
				inventoryItems [i].startPosition = new Vector3 (i * 1.1f, 0, -0.01f);
			} else {
				inventoryItems [i].transform.localPosition = new Vector3 (i * 2, 0, -0.01f);
			}
		}
	}

	public void AddFigure() {
		// The board completes exactly when the count reaches zero.
		requiredFigures--;
		if (requiredFigures == 0) {
			truck.enabled = false;
			boardCollider.enabled = false;
			AudioManager.Instance.PlaySound ("Magic", 1f);
			Invoke ("Complete", 1.6f);
		}
	}

	private void Complete() {
		AudioManager.Instance.PlaySound ("Unlock", 1f);
		truck.transform.DOMoveX (2.5f, 1f);
		doors.DOFade (1, 0.5f).OnComplete (() => {
			controller.CompleteLevel (true);
		});
		this.gameObject.SetActive (false);
		this.enabled = false;
	}

	public override void OnTap (Vector2 tapPosition)
	{
		this.gameObject.SetActive (false);
		AudioManager.Instance.PlaySound ("Tap", 1f);
	}
}
