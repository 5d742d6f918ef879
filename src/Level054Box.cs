/*
 * When dragging the box completes, its collider turns off and it is added to the handle Entity's
 * objects.
 */
using UnityEngine;

public class Level054Box : MonoBehaviour {

	public Entity handle;

	void Start () {
		GetComponent<DragBehaviours>().onComplete.AddAction(() => {
			GetComponent<Collider2D>().enabled = false;
			handle.objects.Add(transform);
			this.enabled = false;
		});
	}
}
