/*
 * A tap shakes the shelf. A downward slide moves it open over 1.1 s and then turns on the knife's
 * collider and reparents the knife under location.
 */
using DG.Tweening;
using UnityEngine;

public class Level021Shelf : MonoBehaviour {
	public GameObject knife;
	public Transform location;

	void Start () {
		GetComponent<SlideBehaviours> ().onDownSlide.AddAction (OnShelfOpen);
		GetComponent<SlideBehaviours> ().onClick.AddAction (OnTap);
	}

	private void OnTap(){
		// DOKill(true) completes any running shake first, so repeated taps do not stack position
		// offsets.
		transform.DOKill (true);
		transform.DOShakePosition (0.2f, new Vector3 (0.07f, 0.07f, 0.0f));
		AudioManager.Instance.PlaySound ("PlaceItem", 1.0f);
	}

	private void OnShelfOpen(){
		GetComponent<Collider2D> ().enabled = false;
		AudioManager.Instance.PlaySound ("DragWood", 1.0f);
		transform.DOMove (new Vector3 (1.56f, -1.02f, -0.03f), 1.1f).OnComplete (() => {
			knife.GetComponent<Collider2D>().enabled = true;
			knife.GetComponent<Transform>().SetParent(location);
			this.enabled = false;
		});
	}
}
