/*
 * Makes a magnet an Entity that is used on a place: using it moves it there, frees the old place,
 * updates the board and checks for victory. While it is dragged, the sprites of the places it can
 * reach fade in.
 */
using UnityEngine;
using DG.Tweening;

public class Level053Magnet : MonoBehaviour {

	public Level053Place currPlace;
	public Level053Place winPlace;
	public Level053Controller controller;

	Entity entity;
	Collider2D magnetCollider;

	void Start () {
		entity = GetComponent<Entity>();
		entity.IsDestroy = false;
		entity.IsGlobalCoordinatsStartPos = false;
		entity.startPosition = transform.localPosition;
		entity.onUse.AddAction(PlaceMagnet);
		entity.onBeginDrag.AddAction(HighlightWays);
		entity.onEndDrag.AddAction(FadeWays);
		magnetCollider = GetComponent<Collider2D>();
	}

	void FadeWays()
    {
		for (int i = 0; i < entity.objects.Count; i++)
			entity.objects[i].GetComponent<SpriteRenderer>().DOFade(0, 0.3f);
	}

	void HighlightWays()
    {
		for (int i = 0; i < entity.objects.Count; i++)
			entity.objects[i].GetComponent<SpriteRenderer>().DOFade(1, 0.3f);
	}

	void PlaceMagnet()
    {
		transform.position = entity.GetUsedObject().position;
		// The new spot becomes the point the Entity returns to, stored in local coordinates as in
		// Start.
		entity.startPosition = transform.localPosition;

		AudioManager.Instance.PlaySound("Tap", 1f);

		currPlace.isBusy = false;
		currPlace.currMagnet = null;

		Level053Place newPlace = entity.GetUsedObject().GetComponent<Level053Place>();
		newPlace.isBusy = true;
		newPlace.currMagnet = entity;
		currPlace = newPlace;

		controller.UpdateBoard();

		// Victory can only follow a move onto this magnet's own win place, since the other magnets
		// did not move.
		if (currPlace == winPlace)
			controller.CheckVictory();
	}

	internal void Deactivate()
	{
		magnetCollider.enabled = false;
		this.enabled = false;
	}
}
