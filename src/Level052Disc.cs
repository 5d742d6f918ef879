/*
 * When the disc is used, it snaps to a fixed spot with zero rotation and a countdown plays from 4
 * to 0, after which the doors fade open and the level completes, about 5.6 s after use.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class Level052Disc : MonoBehaviour {

	public TextMesh numbers;
	public SpriteRenderer openedDoors;
	public LocationController controller;

	Entity discEntity;
	Collider2D discCollider;

	void Start () {
		discEntity = GetComponent<Entity>();
		discEntity.onUse.AddAction(StartCamera);
		discEntity.IsDestroy = false;
		discEntity.minDistanceToUse = 1.75f;
		discCollider = GetComponent<Collider2D>();
	}

	void StartCamera()
    {
		discCollider.enabled = false;
		AudioManager.Instance.PlaySound("Charge 1", 1f);
		transform.position = new Vector3(1.574f, -0.153f, -0.029f);
		transform.eulerAngles = new Vector3(0, 0, 0);
		StartCoroutine(Complete());
	}

	/// <summary>
	/// Timing: 0.1 s, then one second per digit from 4 to 1, then 1.5 s on 0, before the text is
	/// blanked and the doors open.
	/// </summary>
	IEnumerator Complete()
    {
		yield return new WaitForSeconds(0.1f);
		AudioManager.Instance.PlaySound("FilmCamera", 1f);
		numbers.text = "4";
		yield return new WaitForSeconds(1f);
		numbers.text = "3";
		yield return new WaitForSeconds(1f);
		numbers.text = "2";
		yield return new WaitForSeconds(1f);
		numbers.text = "1";
		yield return new WaitForSeconds(1f);
		numbers.text = "0";
		yield return new WaitForSeconds(1.5f);
		numbers.text = " ";
		AudioManager.Instance.PlaySound("Unlock", 1f);
		openedDoors.DOFade(1, 0.5f)
			.OnComplete(() => { controller.CompleteLevel(true); });
	}
}
