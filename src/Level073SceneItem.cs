/*
 * Tapping a scene object collects it. The matching inventory sprite becomes visible, the item
 * joins the board's inventory list, and the scene object hides itself.
 */
using UnityEngine;

public class Level073SceneItem : TapBehaviour {
	public Level073Board controller;
	public Level073InventoryItem inventoryItem;
	private SpriteRenderer inventoryItemSprite;
	void Start () {
		inventoryItemSprite = inventoryItem.GetComponent<SpriteRenderer> ();
	}
	
	public override void OnTap (Vector2 tapPosition)
	{
		inventoryItemSprite.enabled = true;
		controller.inventoryItems.Add (inventoryItem);
		AudioManager.Instance.PlaySound ("MenuClick", 1f);
		// Hiding the object after one tap keeps the item from being added to the list twice.
		this.gameObject.SetActive (false);
		this.enabled = false;
	}
}
