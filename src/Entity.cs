/*
 * Moves the item with the pointer, keeping its z. On release it looks for the nearest listed
 * target within minDistanceToUse. A hit fires onUse, plus onCombine when the target is itself an
 * Entity, and then hides or returns the item. A miss tweens the item back and fires onReset once
 * it arrives.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

/// <summary>
/// An item the player drags onto one of its targets (objects). Dropped near a target it is used;
/// dropped anywhere else it goes back to startPosition.
/// </summary>
public class Entity : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
	public List<Transform> objects = new List<Transform>();
	public float minDistanceToUse = 1f;
	public Vector3 startPosition;
	public bool IsDestroy = true;
	public bool IsReturnAfterUse = false;
	public bool IsGlobalCoordinatsStartPos = true;

	public EngineEvent onUse = new EngineEvent();
	public EngineEvent onReset = new EngineEvent();
	public EngineEvent onBeginDrag = new EngineEvent();
	public EngineEvent onEndDrag = new EngineEvent();
	public EngineEvent onCombine = new EngineEvent();

	Transform usedObject;
	Vector3 grabOffset;
	bool isReturning;

	void Awake()
	{
		// Taken here, not in Start, so the levels can overwrite it in their own Start.
		startPosition = IsGlobalCoordinatsStartPos ? transform.position : transform.localPosition;
	}

	public Transform GetUsedObject()
	{
		return usedObject;
	}

	public void OnBeginDrag(PointerEventData eventData)
	{
		if (isReturning)
		{
			isReturning = false;
			// Killing the return tween means its OnComplete never runs, so onReset is skipped for
			// that miss.
			transform.DOKill();
		}
		grabOffset = transform.position - Camera.main.ScreenToWorldPoint(eventData.pressPosition);
		onBeginDrag.Execute();
	}

	public void OnDrag(PointerEventData eventData)
	{
		Vector3 point = Camera.main.ScreenToWorldPoint(eventData.position) + grabOffset;
		transform.position = new Vector3(point.x, point.y, transform.position.z);
	}

	public void OnEndDrag(PointerEventData eventData)
	{
		onEndDrag.Execute();

		Transform target = FindTarget();
		if (target == null)
		{
			MoveToStart(true);
			return;
		}

		// Stored before onUse, so handlers can read the target through GetUsedObject.
		usedObject = target;
		onUse.Execute();
		if (target.GetComponent<Entity>() != null) onCombine.Execute();

		// The item is only deactivated, not destroyed. Without IsDestroy it stays where it was
		// dropped unless IsReturnAfterUse is set, which returns it without firing onReset.
		if (IsDestroy) gameObject.SetActive(false);
		else if (IsReturnAfterUse) MoveToStart(false);
	}

	Transform FindTarget()
	{
		Transform nearest = null;
		// The search starts at the limit, so only targets at most minDistanceToUse away count,
		// measured in 2D. With a limit of 1 and distances 0.8 and 0.5, the 0.5 target wins; on a
		// tie the later target wins.
		float nearestDistance = minDistanceToUse;
		for (int i = 0; i < objects.Count; i++)
		{
			if (objects[i] == null) continue;
			float distance = Vector2.Distance(transform.position, objects[i].position);
			if (distance <= nearestDistance)
			{
				nearest = objects[i];
				nearestDistance = distance;
			}
		}
		return nearest;
	}

	void MoveToStart(bool isReset)
	{
		isReturning = true;
		TweenCallback onBack = () =>
		{
			isReturning = false;
			if (isReset) onReset.Execute();
		};
		if (IsGlobalCoordinatsStartPos) transform.DOMove(startPosition, 0.3f).OnComplete(onBack);
		else transform.DOLocalMove(startPosition, 0.3f).OnComplete(onBack);
	}
}
