/*
 * Runs a pair-matching puzzle: Select removes two tapped tiles of the same type, then Check
 * finishes the puzzle when none remain or resets every tile when no unblocked pair is left.
 */
using UnityEngine;
using DG.Tweening;

public class Level049TileController : MonoBehaviour {

	
	public Level049Game game;
	public Level049Box box;
	public Level049Tile[] tiles;

	Level049Tile selected;
	
	byte activeCount = 0;
	/// <summary>
	/// One counter per tile type; Check indexes it with type - 1, so types run from 1 to 10.
	/// </summary>
	byte[] typeCounts = new byte[10];

	public void Select(Level049Tile tile)
    {
		if(selected == null)
        {
			tile.SetSelect(true);
			selected = tile;
		}
		else if(selected == tile)
        {
			tile.SetSelect(false);
			selected = null;
		}
		else if(selected.type == tile.type)
        {
			tile.SetSelect(true);
			tile.IsActive = false;
			selected.IsActive = false;
			tile.Hide();
			selected.Hide();
			AudioManager.Instance.PlaySound("Magic", 1f);
			selected = null;
			Check();
		}
		else  // mispick
		{
			selected.SetSelect(false);
			selected = null;
			AudioManager.Instance.PlaySound("Error", 1f);
		}	
	}

	void Check()
    {
		activeCount = 0;

		for (int i = 0; i < typeCounts.Length; i++)
			typeCounts[i] = 0;

		for (int i = 0; i < tiles.Length; i++)
			if(tiles[i].IsActive)
            {
				activeCount++;
				if (!tiles[i].IsBlocked)
					typeCounts[tiles[i].type - 1 ]++;
			}

		if(activeCount == 0)
        {
			AudioManager.Instance.PlaySound("Combine", 1f);
			box.Activate();
			game.Deactivate();
			this.enabled = false;
			return;
		}

		// Any unblocked type with two or more active tiles means a match is still possible; e.g.
		// unblocked counts of one type 3 and one type 5 give no pair, so every tile is restored
		// below.
		for (int i = 0; i < typeCounts.Length; i++)
			if (typeCounts[i] > 1)
				return;

		LocationController.Instance.Shake(1f, 1f);
		AudioManager.Instance.PlaySound("Error", 1f);

		for (int i = 0; i < tiles.Length; i++)
        {
			tiles[i].enabled = true;
			tiles[i].IsActive = true;
			tiles[i].GetComponent<Collider2D>().enabled = true;
			tiles[i].GetComponent<SpriteRenderer>().DOKill();
			tiles[i].GetComponent<SpriteRenderer>().DOColor(Color.white, 0.3f);
		}
    }

}
