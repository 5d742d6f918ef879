using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// Each tap flies the stone to the aim point and hits any listed jug within 0.3 units on both axes.
/// </summary>
public class Level056Stone : TapBehaviour
{

	public Transform aim;
	public List<Level056Jug> jugs;
	public int jugsDestroyed = 0;
	public GameObject slingshot;
	public SpriteRenderer elastic;
	public Level056Aim aimController;

	private Vector3 startPos;

	private void Start()
	{
		startPos = transform.position;
	}

	public override void OnTap(Vector2 tapPosition)
	{
		// The aim position is captured at tap time, so moving the aim during the flight does not
		// change the target.
		Vector3 aimPos = aim.position;
		elastic.enabled = false;
		transform.DOMove(aimPos, 0.5f).OnComplete(() =>
		{
			CheckHit(aimPos);
			transform.position = startPos;
			transform.DOScale(new Vector3(1f, 1f, 1f), 0.1f);
			elastic.enabled = true;
		});
		// Shrinks during the flight to look like it travels away, and is restored after it
		// returns.
		transform.DOScale(new Vector3(0.3f, 0.3f, 1f), 0.5f);
	}

	// Deactivate slingshot
	public void Deactivate()
	{
		aimController.Deactivate();
		slingshot.SetActive(false);
		gameObject.SetActive(false);
		enabled = false;
	}

	// Check hit
	private void CheckHit(Vector3 aimPos)
	{
		// Hit passes true only once three jugs are already broken, so the jug holding the key is
		// the one that breaks fourth.
		// Walked from the end, since a jug that breaks removes itself from the list.
		for (int i = jugs.Count - 1; i >= 0; i--)
		{
			Vector3 jugPos = jugs[i].transform.position;
			if (aimPos.x > (jugPos.x - 0.3) && aimPos.x < (jugPos.x + 0.3) && aimPos.y > (jugPos.y - 0.3) && aimPos.y < (jugPos.y + 0.3))
			{
				if (jugsDestroyed < 3)
				{
					jugs[i].Hit(false);
				} else
				{
					jugs[i].Hit(true);
				}
			}
		}
	}

}
