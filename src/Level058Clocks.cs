/*
 * A tap closes the clock board. CheckVictory runs from a hand's pointer-up and does nothing unless
 * both hands report they are within their target angle.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level058Clocks : TapBehaviour
{

	public Level058Hand hourHand;
	public Level058Hand minuteHand;
	public SpriteRenderer openedDoors;
	public LocationController controller;
	public Collider2D clockCollider;
	public Level058WallClocks wallClocks;

	public override void OnTap(Vector2 tapPosition)
	{
		AudioManager.Instance.PlaySound("Tap");
		gameObject.SetActive(false);
	}

	internal void CheckVictory()
	{
		if (hourHand.isComplete && minuteHand.isComplete)
		{
			// On success it locks the clock collider, both hands and the wall clocks, then starts
			// Complete. Complete waits two seconds before it fades in the doors, completes the
			// level and hides the board.
			clockCollider.enabled = false;
			AudioManager.Instance.PlaySound("Magic");
			StartCoroutine(Complete());
			hourHand.DeactivateHand();
			minuteHand.DeactivateHand();
			wallClocks.Deactivate();
		}
	}

	private IEnumerator Complete()
	{
		yield return new WaitForSeconds(2);
		openedDoors.DOFade(1, 0.5f).OnComplete(() =>
		{
			controller.CompleteLevel();
		});
		AudioManager.Instance.PlaySound("Unlock");
		gameObject.SetActive(false);
	}
}
