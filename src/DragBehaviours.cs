/*
 * Keeps the object on one world axis between its Start position and endValue. The grab offset is
 * kept, so the object moves with the pointer rather than jumping to it. When a drag comes within
 * 0.1 of the end, the object snaps there and onComplete fires once.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Dragged along one axis, between where it starts and endValue (world); reaching endValue
/// completes it.
/// </summary>
public class DragBehaviours : MonoBehaviour, IBeginDragHandler, IDragHandler
{
	public DragAxis axis;
	public float endValue;
	public EngineEvent onComplete = new EngineEvent();

	float startValue;
	float grabOffset;
	bool isCompleted;

	public virtual void Start()
	{
		startValue = AxisValue(transform.position);
	}

	public void OnBeginDrag(PointerEventData eventData)
	{
		// The gap on the axis between the object and the press point, added back in OnDrag.
		grabOffset = AxisValue(transform.position) - AxisValue(Camera.main.ScreenToWorldPoint(eventData.pressPosition));
	}

	public void OnDrag(PointerEventData eventData)
	{
		if (isCompleted) return;

		float value = AxisValue(Camera.main.ScreenToWorldPoint(eventData.position)) + grabOffset;
		value = Mathf.Clamp(value, Mathf.Min(startValue, endValue), Mathf.Max(startValue, endValue));
		// With start 0 and end 2, a pointer at 1.95 snaps to 2 and completes. Later drags return
		// at once, so onComplete cannot fire again.
		if (Mathf.Abs(endValue - value) < 0.1f)
		{
			value = endValue;
			isCompleted = true;
		}

		Vector3 position = transform.position;
		if (axis == DragAxis.X) transform.position = new Vector3(value, position.y, position.z);
		else transform.position = new Vector3(position.x, value, position.z);

		if (isCompleted) onComplete.Execute();
	}

	float AxisValue(Vector3 point)
	{
		return axis == DragAxis.X ? point.x : point.y;
	}
}
