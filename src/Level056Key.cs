/*
 * Using the key plays the unlock sound, fades in the opened doors and completes the level once
 * that fade ends.
 */
using DG.Tweening;
using UnityEngine;

public class Level056Key : MonoBehaviour
{

	public SpriteRenderer openedDoors;
	public LocationController controller;

	private void Start()
	{
		GetComponent<Entity>().onUse.AddAction(OnKeyUse);
	}

	private void OnKeyUse()
	{
		AudioManager.Instance.PlaySound("Unlock");
		openedDoors.DOFade(1, 0.5f).OnComplete(() =>
		{
			controller.CompleteLevel();
		});
	}

}
