/*
 * Shakes the bricks on every tap, and on the fourth tap hides the second brick's sprite, turns on
 * the sunlight, arms the lens and switches off the bricks' collider.
 */
using UnityEngine;
using DG.Tweening;

public class Level050Bricks : TapBehaviour {

	public Transform[] bricks;
	public GameObject sunLight;
	public Level050Lens lens;

	int taps = 0;

	SpriteRenderer brick;
	Collider2D bricksCollider;
	AudioSource rocksShake;

	public override void OnTap(Vector2 tapPosition) {
		taps++;

		for (int i = 0; i < bricks.Length; i++)
			bricks[i].DOShakePosition(0.3f, new Vector3(0.1f, 0.1f, 0), 10);

		rocksShake.Play();

		if (taps == 4)
        {
			lens.isActive = true;
			brick.enabled = false;
			sunLight.SetActive(true);
			bricksCollider.enabled = false;
			this.enabled = false;
		}
	}

	void Start () {
		// Only bricks[1] is hidden later, so the array needs at least two entries.
		brick = bricks[1].GetComponent<SpriteRenderer>();
		bricksCollider = GetComponent<Collider2D>();
		rocksShake = GetComponent<AudioSource>();
	}

}
