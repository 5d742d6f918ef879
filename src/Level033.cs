/*
 * Runs a pair-matching board. The buttons fade out and, after three seconds, fade back in and
 * become tappable. Each tapped button hides itself and reports to the board. The board keeps the
 * first button of a pair in prevBtn and compares types when the second arrives. When the last pair
 * is found, the board closes and completes the level.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class Level033Board : MonoBehaviour
{

	public SpriteRenderer openedDoors;
	public LocationController controller;
	public List<Level033Button> activeBtns;

	private Level033Button prevBtn;
	private Level033Button currBtn;
	private byte leftToFind;

	void Start()
	{
		// Starting at 18 means 18 matching pairs must be found before CloseBoard runs.
		leftToFind = 18;
		StartCoroutine(ShowButtons());
	}

	public void OnBtnClick(Level033Button button)
	{
		currBtn = button;
		if (prevBtn == null)
		{
			prevBtn = currBtn;
		}
		else if (prevBtn.type == currBtn.type)
		{
			// A matched pair leaves activeBtns, so later calls to ActivateButtons never re-enable
			// those two buttons.
			activeBtns.Remove(prevBtn);
			activeBtns.Remove(currBtn);
			prevBtn = null;
			leftToFind--;
			AudioManager.Instance.PlaySound("Magic");
			if (leftToFind == 0)
				StartCoroutine(CloseBoard());
		}
		else
		{
			// On a mismatch, all remaining buttons are locked here. Each Reset re-enables them
			// after 0.7 seconds, and the two mismatched buttons stay in activeBtns so they can be
			// tapped again.
			ActivateButtons(false);
			prevBtn.Reset();
			currBtn.Reset();
			prevBtn = null;
		}
	}

	public void ActivateButtons(bool active)
	{
		for (int i = 0; i < activeBtns.Count; i++)
		{
			activeBtns[i].GetComponent<Collider2D>().enabled = active;
		}
	}

	IEnumerator CloseBoard()
	{
		yield return new WaitForSeconds(1f);
		openedDoors.DOFade(1f, 0.5f).OnComplete(() => { controller.CompleteLevel(true); });
		AudioManager.Instance.PlaySound("Unlock");
		this.gameObject.SetActive(false);
		this.enabled = false;
	}

	IEnumerator ShowButtons()
	{
		for (int i = 0; i < activeBtns.Count; i++)
		{
			activeBtns[i].GetComponent<SpriteRenderer>().DOFade(0, 0.5f);
		}
		yield return new WaitForSeconds(3f);
		for (int i = 0; i < activeBtns.Count; i++)
		{
			activeBtns[i].GetComponent<SpriteRenderer>().DOFade(1, 0.5f);
			activeBtns[i].GetComponent<Collider2D>().enabled = true;
		}
	}
}

public class Level033Button : TapBehaviour
{
	public Sweetness type;
	public Level033Board board;

	public override void OnTap(Vector2 tapPosition)
	{
		GetComponent<Collider2D>().enabled = false;
		GetComponent<SpriteRenderer>().enabled = false;
		board.OnBtnClick(this);
		AudioManager.Instance.PlaySound("Tap");
	}

	public void Reset()
	{
		StartCoroutine(ResetBtn());
	}

	IEnumerator ResetBtn()
	{
		yield return new WaitForSeconds(0.7f);
		board.ActivateButtons(true);
		GetComponent<Collider2D>().enabled = true;
		GetComponent<SpriteRenderer>().enabled = true;
	}

	void Start()
	{
	}
}
