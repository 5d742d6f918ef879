/*
 * Coordinates the magnet puzzle: after each move it rebuilds which free places each magnet may
 * move to, and when every magnet sits on its win place it locks the magnets and recipe board and
 * opens the doors after two seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class Level053Controller : MonoBehaviour {

	public Level053Place[] places;
	public Level053Magnet[] magnets;
	public Level053RecipeBoard wallBoard;
	public SpriteRenderer OpenedDoors;
	public LocationController controller;

	public void UpdateBoard()
    {
		for (int i = 0; i < places.Length; i++)
			if (places[i].currMagnet != null)
				places[i].currMagnet.objects.Clear();

		// All lists are cleared before any are refilled; each free place is then added to the list
		// of every busy neighbor's magnet.
		for (int i = 0; i < places.Length; i++)
			if(!places[i].isBusy)
				places[i].FreePlace();
	}

	public void CheckVictory()
    {
		bool isVictory = true;
		for (int i = 0; i < magnets.Length; i++)
			if(magnets[i].currPlace != magnets[i].winPlace)
            {
				isVictory = false;
				break;
            }
		if(isVictory)
        {
			for (int i = 0; i < magnets.Length; i++)
				magnets[i].Deactivate();
			wallBoard.Deactivate();
			AudioManager.Instance.PlaySound("Magic", 1f);
			StartCoroutine(Complete());
        }
    }

	IEnumerator Complete()
    {
		yield return new WaitForSeconds(2f);
		AudioManager.Instance.PlaySound("Unlock", 1f);
		OpenedDoors.DOFade(1, 0.5f)
			.OnComplete(() => { controller.CompleteLevel(true); });
		this.gameObject.SetActive(false);
		this.enabled = false;
    }
}
