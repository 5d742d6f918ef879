/*
 * Mops puddles in order. Each finished scrub fades the current puddle. If the valve has set
 * isCraneClosed, the mop moves on and the bucket fills. Otherwise the puddle fades back and must
 * be mopped again. After the last puddle the door opens and the level completes.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class Level025Mop : ScrubBehaviour {
	public bool isCraneClosed = false;
	public SpriteRenderer openedDoor;
	public Level025Bucket bucket;
	public SpriteRenderer[] waters;
	public LocationController controller;
	public Transform mopPlace;
	private int currentWaterId = 0;
	private bool isPlayingSound = false;
	private Vector3 startPos = new Vector3(-0.6f, -1.45f, -0.05f);

	void Start () {
		Entity mopEntity = GetComponent<Entity> ();
		mopEntity.IsGlobalCoordinatsStartPos = false;
		mopEntity.onBeginDrag.AddAction(delegate(){
			mopEntity.startPosition = startPos;
		});
		onScrub.AddAction (OnScrub);
		onScrubed.AddAction (OnScrubed);
	}

	private void OnScrub() {
		// Scrubbing farther than 1 unit from the current puddle pulls progress back at scrubSpeed
		// per second.
		if (Vector2.Distance (mopPlace.position, waters [currentWaterId].transform.position) > 1.0f) {
			if (scrubProgress > 0.0f) {
				scrubProgress -= scrubSpeed * Time.deltaTime;
			}
		} else if (!isPlayingSound) {
			// The flag limits the cleaning sound to one play per 0.5 s.
			isPlayingSound = true;
			StartCoroutine(PlaySound());
		}
	}

	private IEnumerator PlaySound() {
		AudioManager.Instance.PlaySound ("Cleaning", 1.0f);
		yield return new WaitForSeconds (0.5f);
		isPlayingSound = false;
	}

	private void OnScrubed() {
		// Input pauses while the fade runs, and isActive is set again only in the completion
		// callback.
		isActive = false;
		AudioManager.Instance.PlaySound ("Water2", 1.0f);
		waters[currentWaterId].DOFade(0.0f, 0.9f).OnComplete(() => {
			if(isCraneClosed) {
				currentWaterId += 1;
				if(currentWaterId >= waters.Length) {
					isActive = false;
					Complete();
				} else {
					isActive = true;
				}
				bucket.AddWater();
			} else {
				waters[currentWaterId].DOFade(1.0f, 0.4f).OnComplete(()=> {
					isActive = true;
				});
			}
		});
	}

	private void Complete() {
		gameObject.SetActive (false);
		AudioManager.Instance.PlaySound ("Unlock", 1.0f);
		openedDoor.DOFade(1.0f, 0.5f).OnComplete(() => {
			controller.CompleteLevel(true);
			this.enabled = false;
		});
	}
}
