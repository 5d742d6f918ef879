/*
 * Spins the prize wheel, slows it each physics step and clicks about every 15 degrees as the angle
 * falls. After a spin settles, it reports the sector to the prize ticket.
 */
using UnityEngine;

public class Level022Wheel : MonoBehaviour {
	public Level022PrizeTicket prizeTicket;
	public Transform accelerator;
	public Collider2D acceleratorCollider;
	private Transform tr;
	private Rigidbody2D body;
	private float currentWheelAngle;
	private bool isAngleRequired;
	private bool isWheelStart;

	void Start () {
		body = GetComponent<Rigidbody2D> ();
		tr = GetComponent<Transform> ();
	}

	void FixedUpdate () {
		// Speed moves 1 toward zero per step until it is within ±5. Then an angle within 4.5
		// degrees of a sector edge (22.5 + 45k) gets more torque so the wheel does not rest on an
		// edge; any other angle stops it.
		if (body.angularVelocity > 5.0f) {
			body.angularVelocity--;
		} else if (body.angularVelocity < -5.0f) {
			body.angularVelocity++;
		} else {
			if (tr.eulerAngles.z % 45.0f > 18.0f && tr.eulerAngles.z % 45.0f < 27.0f) {
				body.AddTorque(-10.0f);
			} else {
				body.angularVelocity = 0.0f;
				if (isAngleRequired) {
					ShowTicket (tr.eulerAngles.z);
					isAngleRequired = false;
				}
			}
		}
		if(tr.eulerAngles.z > currentWheelAngle) {
			currentWheelAngle = 360.0f;
		}
		if(currentWheelAngle - tr.eulerAngles.z > 15.0f) {
			currentWheelAngle = tr.eulerAngles.z;
			AudioManager.Instance.PlaySound ("Tap", 1.0f);
		}
		if(isWheelStart && body.angularVelocity < -5.0f) {
			isWheelStart = false;
			isAngleRequired = true;
		}
	}

	private void ShowTicket(float z) {
		// For example, z = 40 scores 50, and angles outside the four ranges score 5.
		if (z >= 22.5f && z <= 67.5f) {
			prizeTicket.Show (50);
		} else if (z >= 112.5f && z <= 157.5f) {
			prizeTicket.Show (10);
		} else if (z >= 202.5f && z <= 247.5f) {
			prizeTicket.Show (30);
		} else if (z >= 292.5f && z <= 337.5f) {
			prizeTicket.Show (20);
		} else {
			prizeTicket.Show (5);
		}
	}

	public void SpinWheel(float torque) {
		// Torque is capped at -350. Any value not below -70 leaves the wheel and the accelerator
		// untouched.
		if (torque < -350.0f) {
			torque = -350.0f;
		}
		if (torque < -70.0f) {
			body.AddTorque (torque);
			isWheelStart = true;
			acceleratorCollider.enabled = false;
		}
	}
}
