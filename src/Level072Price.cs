/*
 * Runs a price label. A tap moves 5 from this price to connectedPrice, updates both texts, and
 * asks the controller to check for victory.
 */
using UnityEngine;

public class Level072Price : TapBehaviour {
	public int price;
	public int correctPrice;
	public TextMesh value;
	public Level072Price connectedPrice;
	public Level072Controller controller;

	private Collider2D priceCollider;
	void Start () {
		priceCollider = GetComponent<Collider2D> ();
		value.text = price.ToString ();
	}

	public override void OnTap (Vector2 tapPosition)
	{
		// No transfer happens if this price is not above zero or the partner has reached 20. For
		// example, a partner at 15 can take one more transfer to reach 20.
		if (price > 0 && connectedPrice.price < 20) {
			AudioManager.Instance.PlaySound ("Tap", 1f);
			DecreaseValue ();
			connectedPrice.IncreaseValue ();
			controller.CheckVictory ();
		}
	}

	public void IncreaseValue() {
		price += 5;
		value.text = price.ToString ();
	}

	public void DecreaseValue() {
		price -= 5;
		value.text = price.ToString ();
	}

	public void Deactivate() {
		priceCollider.enabled = false;
		this.enabled = false;
	}
}
