/*
 * Tapping shifts the letter tiles one step around this circle's points and then asks the
 * controller to check for a solution.
 */
using DG.Tweening;
using UnityEngine;

public class Level057Circle : TapBehaviour
{
	public Level057Point[] points;
	public Level057Controller controller;

	private bool isActive;
	public override void OnTap(Vector2 tapPosition)
	{
		AudioManager.Instance.PlaySound("MenuClick");
		Rotate();
	}

	private void Rotate()
	{
		if (points.Length > 0)
		{
			// The first tile is saved before any reparenting because the point receives a second
			// child during the loop.
			Transform first = points[0].transform.GetChild(0);

			// Each tile moves to the previous point, and the saved tile wraps to the last point.
			// For example, points A, B and C holding a, b and c end up holding b, c and a. Move
			// then tweens every tile to its new parent.
			for (int i = 0; i < points.Length - 1; i++)
			{
				points[i + 1].Child.SetParent(points[i].transform);
			}

			first.SetParent(points[points.Length - 1].transform);

			for (int i = 0; i < points.Length; i++)
			{
				points[i].Move();
			}

			controller.Check();
		}
	}

	public void Deactivate()
	{
		GetComponent<Collider2D>().enabled = false;
		enabled = false;
	}

}
