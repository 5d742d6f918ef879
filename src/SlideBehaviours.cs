using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A swipe over the object fires the event of its main direction; a press released without a
/// swipe is a click.
/// </summary>
public class SlideBehaviours : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
	// Shortest swipe, in world units.
	const float MinSlideDistance = 0.3f;

	public EngineEvent onClick = new EngineEvent();
	public EngineEvent onLeftSlide = new EngineEvent();
	public EngineEvent onRightSlide = new EngineEvent();
	public EngineEvent onTopSlide = new EngineEvent();
	public EngineEvent onDownSlide = new EngineEvent();

	// Needed so that the press, and so its release, comes to this object.
	public void OnPointerDown(PointerEventData eventData)
	{
	}

	public void OnPointerUp(PointerEventData eventData)
	{
		Vector2 slide = Camera.main.ScreenToWorldPoint(eventData.position) - Camera.main.ScreenToWorldPoint(eventData.pressPosition);
		if (slide.magnitude < MinSlideDistance) onClick.Execute();
		else if (Mathf.Abs(slide.x) > Mathf.Abs(slide.y))
		{
			if (slide.x > 0) onRightSlide.Execute();
			else onLeftSlide.Execute();
		}
		else
		{
			if (slide.y > 0) onTopSlide.Execute();
			else onDownSlide.Execute();
		}
	}
}
