using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Dragging turns the object about its pivot (CW and CCW allow one way only). Only the drag
/// handlers are used here: the subclasses implement pointer down/up and end drag themselves.
/// </summary>
public class RotateBehaviour : MonoBehaviour, IBeginDragHandler, IDragHandler, IPointerClickHandler
{
	public RotateDirrection direction;
	// Total turn, in degrees either way, that fires onRequired (once); 0 never fires it.
	public float requiredAngle;
	public EngineEvent onRotate = new EngineEvent();
	public EngineEvent onRequired = new EngineEvent();

	float pointerAngle;
	float turned;
	bool isRequired;

	public void OnBeginDrag(PointerEventData eventData)
	{
		pointerAngle = PointerAngle(eventData.pressPosition);
	}

	public void OnDrag(PointerEventData eventData)
	{
		float angle = PointerAngle(eventData.position);
		float delta = Mathf.DeltaAngle(pointerAngle, angle);
		pointerAngle = angle;
		// Clockwise lowers z.
		if (direction == RotateDirrection.CW && delta > 0f) return;
		if (direction == RotateDirrection.CCW && delta < 0f) return;

		Vector3 euler = transform.eulerAngles;
		transform.eulerAngles = new Vector3(euler.x, euler.y, euler.z + delta);
		turned += delta;
		onRotate.Execute();

		if (!isRequired && requiredAngle > 0f && Mathf.Abs(turned) >= requiredAngle)
		{
			isRequired = true;
			onRequired.Execute();
		}
	}

	// Makes this object the pressed one, without which the EventSystem sends no pointer up
	// (Level058Hand checks the time on release).
	public void OnPointerClick(PointerEventData eventData)
	{
	}

	float PointerAngle(Vector2 screenPoint)
	{
		Vector3 offset = Camera.main.ScreenToWorldPoint(screenPoint) - transform.position;
		return Mathf.Atan2(offset.y, offset.x) * Mathf.Rad2Deg;
	}
}
