using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Follows the pointer while dragged; where it ends up is up to the listeners.
/// </summary>
public class FreeDragBehaviours : MonoBehaviour, IPointerDownHandler, IBeginDragHandler, IDragHandler, IEndDragHandler
{
	public EngineEvent onDown = new EngineEvent();
	public EngineEvent onBeginDrag = new EngineEvent();
	public EngineEvent onDrag = new EngineEvent();
	public EngineEvent onEndDrag = new EngineEvent();

	Vector3 grabOffset;

	public void OnPointerDown(PointerEventData eventData)
	{
		onDown.Execute();
	}

	public void OnBeginDrag(PointerEventData eventData)
	{
		grabOffset = transform.position - Camera.main.ScreenToWorldPoint(eventData.pressPosition);
		onBeginDrag.Execute();
	}

	public void OnDrag(PointerEventData eventData)
	{
		Vector3 point = Camera.main.ScreenToWorldPoint(eventData.position) + grabOffset;
		// The current z is kept: listeners raise the item while it is dragged.
		transform.position = new Vector3(point.x, point.y, transform.position.z);
		onDrag.Execute();
	}

	public void OnEndDrag(PointerEventData eventData)
	{
		onEndDrag.Execute();
	}
}
