/*
 * Tapping the board closes it and re-enables the button. Check runs after each circle turn and
 * returns unless every point holds its correct letter. Once every letter matches, it freezes the
 * circles, tiles and points, and one second later it hides the board and the button and shows the
 * key.
 */
using UnityEngine;
using DG.Tweening;

public class Level057Controller : TapBehaviour
{

	public Entity key;
	public Level057Button button;

	public Level057Child[] childs;
	public Level057Point[] points;
	public Level057Circle[] circles;
	public LocationController controller;
	public SpriteRenderer openedDoors;

	public override void OnTap(Vector2 tapPosition)
	{
		gameObject.SetActive(false);
		button.ActivateCollider();
		AudioManager.Instance.PlaySound("Tap");
	}

	public void Check()
	{
		for (int i = 0; i < points.Length; i++)
		{
			if (!points[i].isCorrect)
			{
				return;
			}
		}

		for (int i = 0; i < circles.Length; i++)
		{
			circles[i].Deactivate();
		}

		for (int i = 0; i < childs.Length; i++)
		{
			childs[i].Deactivate();
		}

		for (int i = 0; i < points.Length; i++)
		{
			points[i].Deactivate();
		}

		AudioManager.Instance.PlaySound("Magic");

		Invoke("Complete", 1);
	}

	private void Complete()
	{
		gameObject.SetActive(false);
		key.gameObject.SetActive(true);

		// The key gets its door-opening action only here, so using it does nothing from this class
		// before the puzzle is solved.
		key.onUse.AddAction(OnKeyUse);

		button.Deactivate();

		enabled = false;
	}

	private void OnKeyUse()
	{
		AudioManager.Instance.PlaySound("Unlock");
		openedDoors.DOFade(1, 0.5f).OnComplete(() =>
		{
			controller.CompleteLevel();
			enabled = false;
		});
	}

}
