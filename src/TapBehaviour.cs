using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Base of everything the player taps. A tap on a child collider reaches the parent's OnTap.
/// </summary>
public abstract class TapBehaviour : MonoBehaviour, IPointerClickHandler
{
	public abstract void OnTap(Vector2 tapPosition);

	public void OnPointerClick(PointerEventData eventData)
	{
		// A disabled behaviour gets no click: the EventSystem skips it.
		OnTap(Camera.main.ScreenToWorldPoint(eventData.position));
	}
}
