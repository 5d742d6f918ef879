/*
 * A tap shows the recipe board; Deactivate, called on victory, disables the button and hides its
 * own object, leaving the board as it was.
 */
using UnityEngine;

public class Level053RecipeBoard : TapBehaviour {

	public GameObject board;
	Collider2D btnCollider;

	void Start () {
		btnCollider = GetComponent<Collider2D>();
	}

	public override void OnTap(Vector2 tapPosition) {
		board.SetActive(true);
		AudioManager.Instance.PlaySound("Tap", 1f);
	}

	public void Deactivate()
    {
		btnCollider.enabled = false;
		this.gameObject.SetActive(false);
		this.enabled = false;
    }
}
