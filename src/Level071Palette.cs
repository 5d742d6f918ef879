/*
 * Makes the palette Entity usable within 1.25 units. Using it plays a tap, shows the board and the
 * palette sprite, and disables this component.
 */
using UnityEngine;
using DG.Tweening;

public class Level071Palette : MonoBehaviour {
	public GameObject board;
	public SpriteRenderer palette;
	private Entity paletteEntity;
	void Start () {
		paletteEntity = GetComponent<Entity> ();
		paletteEntity.minDistanceToUse = 1.25f;
		paletteEntity.onUse.AddAction (OnPaletteUse);
	}

	private void OnPaletteUse() {
		AudioManager.Instance.PlaySound ("Tap", 1f);
		board.SetActive (true);
		palette.enabled = true;
		this.enabled = false;
	}
}
