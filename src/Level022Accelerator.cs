/*
 * Turns a drag on the accelerator into a spin for the wheel. Pointer down saves the start angle
 * and zeroes a timer, and the timer grows each frame onRotate fires. Ending the drag turns the
 * angle swept over that time into a negative torque for Level022Wheel.SpinWheel.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level022Accelerator : RotateBehaviour, IEndDragHandler, IPointerDownHandler {
	public Level022Wheel wheel;
	private Collider2D coll;
	private Transform acceleratorTransform;
	private float torque;
	private float slideTime;
	private float slideAngle;
	private float startAngle;
	private float torqueCoef = 0.5f;

	void Start () {
		coll = GetComponent<Collider2D> ();
		acceleratorTransform = GetComponent<Transform> ();
		onRotate.AddAction (() => {
			slideTime += Time.deltaTime;
		});
	}

	public void OnPointerDown(PointerEventData eventData) {
		slideTime = 0.0f;
		startAngle = acceleratorTransform.eulerAngles.z;
	}

	/// <summary>Called by a BaseInputModule when a drag has ended.</summary>
	/// <param name="eventData">Current event data.</param>
	public void OnEndDrag (PointerEventData eventData) {
		SpinWheel ();
	}

	public void DeactivateAccelerator(){
		coll.enabled = false;
		gameObject.SetActive (false);
		this.enabled = false;
	}

	private void SpinWheel(){
		// A larger end angle means the drag crossed 0: a start of 30 and an end of 340 give 30 +
		// 20 = 50 degrees.
		if (startAngle > acceleratorTransform.eulerAngles.z) {
			slideAngle = Math.Abs (startAngle - acceleratorTransform.eulerAngles.z);
		}
		if (startAngle < acceleratorTransform.eulerAngles.z) {
			slideAngle = Math.Abs (startAngle + (360.0f - acceleratorTransform.eulerAngles.z));
		}
		// Drags shorter than 0.05 s send nothing. A 50-degree drag in 0.25 s gives 0.5 * -200 =
		// -100.
		if (slideTime > 0.05) {
			torque = torqueCoef * (-slideAngle / slideTime);
			wheel.SpinWheel (torque);
		}
	}
}
