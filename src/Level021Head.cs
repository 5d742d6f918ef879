/*
 * When the head's slide drag completes, the lighter becomes usable and the head stops responding.
 */
using UnityEngine;

public class Level021Head : MonoBehaviour {
  public GameObject lighter;

	void Start () {
    GetComponent<DragBehaviours>().onComplete.AddAction(OnHeadSlide);
	}
	
	void OnHeadSlide () {
    lighter.GetComponent<Collider2D>().enabled = true;
    GetComponent<Collider2D>().enabled = false;
    enabled = false;
  }
}
