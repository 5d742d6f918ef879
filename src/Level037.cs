/*
 * A sliding-tile lock. A tap on the lock toggles the board. Each tile holds grid coordinates and
 * can move only when it sits orthogonally next to the empty tile. A move tweens both tiles, swaps
 * their coordinates and list slots, then checks the list order. When the order is solved, the
 * detail activates and all tiles shut down after 1.5 seconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class Level037CodeButton : TapBehaviour
{
	public Level037CodeLock codeLock;
	public int x;
	public int y;

	public override void OnTap(Vector2 tapPosition)
	{
		codeLock.OnBtnClick(this);
	}

	public void Deactivate()
	{
		GetComponent<Collider2D>().enabled = false;
		this.gameObject.SetActive(false);
		this.enabled = false;
	}
}


public class Level037CodeLock : TapBehaviour
{
	public GameObject button;
	public GameObject board;
	public List<Level037CodeButton> buttons;
	public Level037CodeButton emptyButton;
	public Level037Detail detail;

	private bool isBoardShown;

	public void OnBtnClick(Level037CodeButton tile)
	{
		if (IsMovable(tile)) 
		{
			// All tiles stay locked until the 0.6-second tween completes, so a second move cannot
			// start mid-slide.
			ActivateBtns(false);
			AudioManager.Instance.PlaySound("MenuClick");
			tile.GetComponent<Transform>().DOMove(emptyButton.transform.position, 0.6f).OnComplete(() => { ActivateBtns(true); });
			emptyButton.GetComponent<Transform>().DOMove(tile.transform.position, 0.1f);
			Swap(emptyButton, tile);
			// CheckVictory reads the list order, which Swap has already updated even though the
			// tweens are still running.
			CheckVictory();
		}
	}

	private void CheckVictory()
	{
		// Every tile's name, including the empty tile's, must parse as an integer. The board is
		// solved only when the names read 1, 2, 3 and so on in list order. For example, 1,3,2
		// stops at index 1.
		int prev = 0;
		for (int i = 0; i < buttons.Count; i++)
		{
			if (Convert.ToInt32(buttons[i].GetComponent<Transform>().name) != prev + 1)
			{
				return;
			}
			prev++;
		}
		StartCoroutine(Deactivate());
		detail.Activate();
	}

	private void ActivateBtns(bool active)
	{
		foreach (var tile in buttons)
		{
			tile.GetComponent<Collider2D>().enabled = active;
		}
	}

	public bool IsMovable(Level037CodeButton tile) 
	{
		// Diagonal neighbours and the empty tile itself give false.
		if (Math.Abs(tile.x - emptyButton.x) == 1 && Math.Abs(tile.y - emptyButton.y) == 0)
		return true;
		if (Math.Abs(tile.x - emptyButton.x) == 0 && Math.Abs(tile.y - emptyButton.y) == 1)
		return true;

		return false;
	}

	public override void OnTap(Vector2 tapPosition)
	{
		AudioManager.Instance.PlaySound("Tap");
		if (isBoardShown)
		{
			board.SetActive(false);
			button.GetComponent<Collider2D>().enabled = true;
		}
		else
		{
			board.SetActive(true);
			button.GetComponent<Collider2D>().enabled = false;
		}
		isBoardShown = !isBoardShown;
	}

	private void Swap(Level037CodeButton a, Level037CodeButton b)
	{
		var x = a.x;
		var y = a.y;
		a.x = b.x;
		a.y = b.y;
		b.x = x;
		b.y = y;
		// The list slots are swapped as well, so list order mirrors board layout.
		var i = buttons.IndexOf(a);
		var j = buttons.IndexOf(b);
		buttons[i] = b;
		buttons[j] = a;
	}

	IEnumerator Deactivate()
	{
		yield return new WaitForSeconds(0.5f);
		AudioManager.Instance.PlaySound("Magic");
		yield return new WaitForSeconds(1f);
		foreach (var tile in buttons)
		{
			tile.Deactivate();
		}
		button.GetComponent<Collider2D>().enabled = false;
		board.GetComponent<Collider2D>().enabled = false;
		this.gameObject.SetActive(false);
		this.enabled = false;
	}
}
