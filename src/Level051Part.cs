/*
 * Snaps a puzzle part into its board slot when it is dropped close enough, reporting each snap to
 * the frame, and moves it forward in z while it is dragged.
 */
using UnityEngine;

public class Level051Part : MonoBehaviour {

	public Vector3 boardPosition;
	public Level051Frame controller;

	FreeDragBehaviours behaviour;
	Collider2D partCollider;


	void Start () {
		partCollider = GetComponent<Collider2D>();
		behaviour = GetComponent<FreeDragBehaviours>();
		behaviour.onEndDrag.AddAction(OnEndDrag);
		behaviour.onBeginDrag.AddAction(() => { ChangeZ(true); });
		behaviour.onEndDrag.AddAction(() => { ChangeZ(false); });
	}

	void OnEndDrag()
    {
		// Within 0.1 of the slot on both local axes counts as placed; e.g. slot (1, 2) and a drop
		// at (1.05, 1.93) snaps, while a drop at (1.15, 2) does not.
		if(Mathf.Abs(boardPosition.x - transform.localPosition.x) < 0.1f)
			if (Mathf.Abs(boardPosition.y - transform.localPosition.y) < 0.1f)
            {
				partCollider.enabled = false;
				transform.localPosition = boardPosition;
				AudioManager.Instance.PlaySound("Tap", 1f);
				controller.AddFigure();
			}
    }

	void ChangeZ(bool isUp)
    {
		Vector3 pos = transform.localPosition;
		if(isUp)
			transform.localPosition = new Vector3(pos.x, pos.y, -0.02f);
		else
			transform.localPosition = new Vector3(pos.x, pos.y, -0.01f);
	}
}
