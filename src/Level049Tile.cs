using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// A tile of the pair game. It can be picked only while no active tile lies on top of it.
/// </summary>
public class Level049Tile : TapBehaviour {

	public Level049TileController controller;
	/// <summary>
	/// 1..10, the controller counts tiles per type.
	/// </summary>
	public int type;
	/// <summary>
	/// The tiles lying on top of this one.
	/// </summary>
	public List<Level049Tile> upperTiles = new List<Level049Tile>();

	public bool IsActive { get; set; } = true;

	public bool IsBlocked {
		get {
			for (int i = 0; i < upperTiles.Count; i++)
				if (upperTiles[i].IsActive)
					return true;
			return false;
		}
	}

	public override void OnTap(Vector2 tapPosition) {
		if (!IsBlocked)
			controller.Select(this);
	}

	public void SetSelect(bool isSelected) {
		GetComponent<SpriteRenderer>().color = isSelected ? new Color(1f, 0.85f, 0.5f, 1f) : Color.white;
	}

	/// <summary>
	/// The controller's restore undoes this: enabled, collider on, colour back to white.
	/// </summary>
	public void Hide() {
		GetComponent<Collider2D>().enabled = false;
		GetComponent<SpriteRenderer>().DOFade(0f, 0.3f);
		enabled = false;
	}
}
