/*
 * The aim's Animator is paused while the pointer is held down on the aim. It starts again on
 * pointer release or when a free drag of the aim ends.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level056Aim : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{

	private Animator anim;
	private FreeDragBehaviours behaviour;

	private void Start()
	{
		anim = GetComponent<Animator>();
		behaviour = GetComponent<FreeDragBehaviours>();
		behaviour.onEndDrag.AddAction(StartAimAnimation);
	}

	/// <summary>
	/// The stone calls Deactivate once the jug holding the key has broken.
	/// </summary>
	public void Deactivate()
	{
		gameObject.SetActive(false);
		enabled = false;
	}

	public void OnPointerDown(PointerEventData eventData)
	{
		StopAimAnimation();
	}

	public void OnPointerUp(PointerEventData eventData)
	{
		StartAimAnimation();
	}

	private void StopAimAnimation()
	{
		anim.enabled = false;
	}

	private void StartAimAnimation()
	{
		anim.enabled = true;
	}

}
