/*
 * As the hand rotates, it copies its z angle onto wallHand and marks itself complete while within
 * 2 degrees of requiredTimeAngle. Releasing the pointer inside that window asks the clocks to
 * check both hands.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Level058Hand : RotateBehaviour, IPointerUpHandler
{

	public Level058Clocks controller;
	public Transform wallHand;
    public float requiredTimeAngle;

	private Collider2D handCollider;
	public bool isComplete { get; private set; }

	public void OnPointerUp(PointerEventData eventData)
	{
        // eulerAngles.z lies in 0 to 360 and the window is not wrapped, so a target of 0 matches
        // only 0 to 2 degrees.
        if (transform.eulerAngles.z >= requiredTimeAngle - 2 && transform.eulerAngles.z <= requiredTimeAngle + 2)
        {
			controller.CheckVictory();
        }
	}

	public void DeactivateHand()
	{
		handCollider.enabled = false;
		enabled = false;
	}

	private void Start()
	{
		onRotate.AddAction(CheckTime);
		handCollider = GetComponent<Collider2D>();
	}

	private void CheckTime()
	{
		wallHand.eulerAngles = new Vector3(0f, 0f, transform.eulerAngles.z);
        if (transform.eulerAngles.z >= requiredTimeAngle - 2 && transform.eulerAngles.z <= requiredTimeAngle + 2)
        {
			isComplete = true;
        } else
        {
			isComplete = false;
        }
	}
}
