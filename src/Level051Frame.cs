/*
 * Toggles the puzzle board on each tap and counts placed parts down from requiredFigures; at zero
 * it disables the board and button colliders and, one second later, swaps the frame for the key.
 */
using UnityEngine;

public class Level051Frame : TapBehaviour {

	public GameObject board;
	public GameObject key;

	public Collider2D boardCollider;
	public Collider2D btnCollider;
	public SpriteRenderer floorFigures;
	
	public int requiredFigures;

	bool isOpen = false;

	public override void OnTap(Vector2 tapPosition) {
		if(isOpen)
        {
			board.SetActive(false);
		}
        else
        {
			board.SetActive(true);
		}
		AudioManager.Instance.PlaySound("Tap", 1f);
		isOpen = !isOpen;
	}

	public void AddFigure()
    {
		requiredFigures--;

		if(requiredFigures == 0)
        {
			boardCollider.enabled = false;
			btnCollider.enabled = false;

			AudioManager.Instance.PlaySound("Magic", 1f);

			// Complete is called by its name, so renaming that method breaks the delayed call.
			Invoke("Complete", 1f);
		}
    }

	void Complete()
    {
		floorFigures.enabled = false;
		this.gameObject.SetActive(false);
		key.SetActive(true);
		this.enabled = false;
	}
}
