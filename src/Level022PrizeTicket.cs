/*
 * Keeps the running score from the wheel and ends the wheel puzzle at 100. The wheel calls Show
 * with a sector's points, and the ticket slides in. Tapping it hides the ticket and re-enables the
 * accelerator. At 100, the tap also slides the prize wheel over, reveals the ticket and switches
 * off the accelerator, the wheel and this object.
 */
using DG.Tweening;
using UnityEngine;

public class Level022PrizeTicket : TapBehaviour {
	public TextMesh score;
	public GameObject ticket;
	public GameObject wheel;
	public Transform PrizeWheel;
	public Level022Accelerator accelerator;
	private Vector3 startPos;
	private int currScore;

	void Start () {
		startPos = transform.position;
	}

	public override void OnTap (Vector2 tapPosition){
		Hide ();
		wheel.GetComponent<Level022Wheel> ().acceleratorCollider.enabled = true;
		if (currScore == 100) {
			PrizeWheel.DOMoveX (-2.45f, 1.15f).OnComplete (() => {
				AudioManager.Instance.PlaySound ("Magic", 1.0f);
				ticket.SetActive(true);
			});
			AudioManager.Instance.PlaySound ("DragWood", 1.0f);
			Deactivate ();
		}
	}

	private void Deactivate() {
		accelerator.DeactivateAccelerator ();
		wheel.GetComponent<Level022Wheel> ().enabled = false;
		gameObject.SetActive (false);
		this.enabled = false;
	}

	public void Show(int score) {
		AudioManager.Instance.PlaySound ("TypewriterBell", 1.0f);
		transform.DOLocalMove (new Vector3 (-0.055f, -0.25f, -0.01f), 0.8f).OnComplete (() => {
			GetComponent<Collider2D> ().enabled = true;
		});
		// The score is capped at 100, so the exact check in OnTap can match: at 90, a 30-point
		// spin gives 100, not 120.
		if (currScore + score < 100) {
			currScore += score;
		} else {
			currScore = 100;
		}
		this.score.text = currScore + "/100";
	}

	public void Hide() {
		AudioManager.Instance.PlaySound ("MenuClick", 1.0f);
		GetComponent<Collider2D> ().enabled = false;
		transform.position = startPos;
	}
}
