/*
 * Tapping the jug lifts it to y 2.7 and adds it to the stone's jugs list, where shots can reach
 * it. health starts at 3, so the first two hits only shake it and the third explodes it. When the
 * explosion is told the key is inside, the key is moved to the jug, dropped to a height that
 * depends on whether the jug sat on the box or the stick, and the slingshot is shut down.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class Level056Jug : TapBehaviour
{

	public bool isOnBox = false;
	public bool isOnStick = false;
	public Level056Stone controller;
	public SpriteRenderer explosion;
	public GameObject key;

	private SpriteRenderer jugSprite;
	private int health = 3;
	private Collider2D jugCollider;

	private void Start()
	{
		jugSprite = GetComponent<SpriteRenderer>();
		if (GetComponent<Collider2D>() != null)
		{
			jugCollider = GetComponent<Collider2D>();
		}

		keyEntity = key.GetComponent<Entity>();
	}

	// Hit jug who in game
	public void Hit(bool IsLastJug)
	{
		health--;
		if (health == 0)
		{
			Explode(IsLastJug);
		}
		else
		{
			AudioManager.Instance.PlaySound("AxeHit");
			transform.DOShakeScale(0.2f, new Vector3(0.2f, 0.2f, 0), 10, 90, true);
		}
	}

	private Entity keyEntity;

	// Jug exploded
	public void Explode(bool isKeyIn)
	{
		// The break is counted on the stone and the jug leaves its list before anything else, so
		// the stone's loop skips it from then on.
		controller.jugsDestroyed++;
		controller.jugs.Remove(this);
		if (isKeyIn)
		{
			key.transform.position = transform.position;
			// startPosition is set before the drop and again when the drop ends, so the key entity
			// keeps an up-to-date start point through the 0.3 second tween.
			keyEntity.startPosition = key.transform.position;
			if (isOnBox)
			{
				key.transform.DOMoveY(0.15f, 0.3f).OnComplete(() =>
				{
					keyEntity.startPosition = key.transform.position;
				});
			}
			if (isOnStick)
			{
				key.transform.DOMoveY(-0.5f, 0.3f).OnComplete(() =>
				{
					keyEntity.startPosition = key.transform.position;
				});
			}
			controller.Deactivate();
		}

		AudioManager.Instance.PlaySound("BreakWood");
		jugSprite.enabled = false;
		explosion.enabled = true;
		explosion.DOFade(0, 0.5f);
		// Disabling the component does not stop a Hit call from outside. The sprite is hidden,
		// though, and the jug is no longer in the list.
		enabled = false;
	}

	// Tap on jug and it moves up
	public override void OnTap(Vector2 tapPosition)
	{
		controller.jugs.Add(this);
		jugCollider.enabled = false;
		AudioManager.Instance.PlaySound("Magic");
		transform.DOMoveY(2.7f, 0.5f);
	}
}
