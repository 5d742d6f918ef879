/*
 * Melts ice with a dragged lens in three stages: while the lens is held over the target, short
 * steam bursts run and every physics step of a burst lowers iceHealth; at zero the ice breaks, the
 * key appears and the lens is removed. Releasing the lens sends it back to its rest spot.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class Level050Lens : MonoBehaviour {

	public bool isActive = false;

	public AudioSource steamSound;
	public ParticleSystem steam;

	public SpriteRenderer stage1;
	public SpriteRenderer stage2;
	public SpriteRenderer stage3;

	public GameObject key;
	public GameObject sunLight;

	SpriteRenderer floorLens;
	Collider2D lensCollider;
	FreeDragBehaviours drag;
	bool isBurn = false;
	bool isLensBurn = false;

	int iceHealth = 500;

	void Start () {
		drag = GetComponent<FreeDragBehaviours>();
		drag.onDrag.AddAction(OnLensDrag);
		drag.onEndDrag.AddAction(Return);
		lensCollider = GetComponent<Collider2D>();
	}

	void Return()
    {
		isLensBurn = false;
		lensCollider.enabled = false;
		transform.DOMove(new Vector3(-1.67f, -1.62f, -0.04f), 0.6f)
			.OnComplete(() => { lensCollider.enabled = true; });
	}

	void OnLensDrag()
    {
		Vector3 lensPos = transform.position;
		// The lens only burns inside x -0.25 to 0.35 and y -0.5 to 1, and only after the bricks
		// have set isActive.
		if (lensPos.x >= -0.25 && lensPos.x <= 0.35 && lensPos.y >= -0.5 && lensPos.y <= 1 && isActive)
			isLensBurn = true;
		else
			isLensBurn = false;
	}

	IEnumerator Burn()
    {
		isBurn = true;
		steam.Play();
		steamSound.Play();
		yield return new WaitForSeconds(0.3f);
		isBurn = false;
		steam.Stop();
		steamSound.Stop();
	}

	/// <summary>
	/// Each burst lasts 0.3 s and restarts while the lens stays in place; iceHealth starts at 500,
	/// swaps sprites at 250 and finishes the melt at 0.
	/// </summary>
	void FixedUpdate ()
    {
        if (isLensBurn && !isBurn)
            StartCoroutine(Burn());
        
        if (isBurn)
        {
            iceHealth--;
            if (iceHealth == 250)
            {
				AudioManager.Instance.PlaySound("SteamBurst", 1f);
				stage1.enabled = false;
                stage2.enabled = true;
            }
            if (iceHealth == 0)
            {
				AudioManager.Instance.PlaySound("SteamBurst", 1f);
				stage2.enabled = false;
                sunLight.SetActive(false);
                stage3.enabled = true;
                key.SetActive(true);
                steam.Stop();
                steamSound.Stop();
                this.gameObject.SetActive(false);
                this.enabled = false;
            }
        }
    }
}
