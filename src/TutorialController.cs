using UnityEngine;
using DG.Tweening;

/// <summary>
/// The tutorial hand of levels 001 to 003: it pulses over a point to tap, or keeps sliding from one
/// point to another to show a drag, until Reset hides it.
/// </summary>
public class TutorialController : MonoBehaviour
{
	public static TutorialController Instance;

	const float DragDuration = 1f;

	public Transform hand;

	Vector3 dragFrom, dragTo;

	public bool IsShown { get { return hand.gameObject.activeSelf; } }
	public bool IsDrag { get; private set; }

	void Awake()
	{
		Instance = this;
	}

	public void Tap(Vector3 position)
	{
		Reset();
		hand.position = position;
		hand.gameObject.SetActive(true);
		Pulse();
	}

	public void Drag(Vector3 from, Vector3 to)
	{
		Reset();
		IsDrag = true;
		dragFrom = from;
		dragTo = to;
		hand.gameObject.SetActive(true);
		Slide();
	}

	public void Reset()
	{
		hand.DOKill();
		hand.localScale = Vector3.one;
		hand.gameObject.SetActive(false);
		IsDrag = false;
	}

	void Pulse()
	{
		hand.DOScale(0.8f, 0.4f).OnComplete(() => hand.DOScale(1f, 0.4f).OnComplete(Pulse));
	}

	void Slide()
	{
		hand.position = dragFrom;
		hand.DOMove(dragTo, DragDuration).SetDelay(0.3f).OnComplete(Slide);
	}
}
