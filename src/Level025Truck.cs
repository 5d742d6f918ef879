/*
 * When the truck's drag completes, the valve's collider turns on and the truck's own collider and
 * this component switch off.
 */
using UnityEngine;

public class Level025Truck : MonoBehaviour {
	public GameObject valve;

	void Start () {
		GetComponent<DragBehaviours> ().onComplete.AddAction (OnTruckMoved);
	}

	private void OnTruckMoved() {
		valve.GetComponent<Collider2D> ().enabled = true;
		Deactivate ();
	}

	private void Deactivate() {
		GetComponent<Collider2D> ().enabled = false;
		this.enabled = false;
	}
}
