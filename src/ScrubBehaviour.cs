using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Rubbing (dragging over) the object while isActive fills scrubProgress; at 1 it is scrubbed.
/// </summary>
public class ScrubBehaviour : MonoBehaviour, IDragHandler
{
	public bool isActive = true;
	public float scrubSpeed = 1f;
	public float scrubProgress;
	public EngineEvent onScrub = new EngineEvent();
	public EngineEvent onScrubed = new EngineEvent();

	public void OnDrag(PointerEventData eventData)
	{
		if (!isActive) return;

		scrubProgress += scrubSpeed * Time.deltaTime;
		onScrub.Execute();
		if (scrubProgress >= 1f)
		{
			scrubProgress = 0f;
			onScrubed.Execute();
		}
	}
}
