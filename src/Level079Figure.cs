/*
 * A free-dragged figure that snaps onto its board position when released at about the right
 * height, then locks and reports to the board. While it is dragged its local Z is -0.02, and after
 * release it goes back to -0.01.
 */
using UnityEngine;
using DG.Tweening;

public class Level079Figure : MonoBehaviour
{

    public Transform boardPosition;
	public Level079Board controller;

	private Collider2D partCollider;
    private FreeDragBehaviours behaviour;

    void Start()
    {
        partCollider = GetComponent<Collider2D>();
        behaviour = GetComponent<FreeDragBehaviours>();
        behaviour.onEndDrag.AddAction(OnEndDrag);

        behaviour.onBeginDrag.AddAction(() => { ChangeZ(true); });
        behaviour.onEndDrag.AddAction(() => { ChangeZ(false); });
    }

    void OnEndDrag()
    {
        // Only Y is tested, in world space, against a 0.2 tolerance; for example, 1.15 against 1.0 snaps.
        if (System.Math.Abs(boardPosition.position.y - transform.position.y) < 0.2f)
        {
            // Turning off the collider means a snapped figure cannot be dragged again, so
            // AddFigure runs once per figure.
            partCollider.enabled = false;
            transform.position = boardPosition.position;
            AudioManager.Instance.PlaySound("Tap");
            controller.AddFigure();
        }
    }

    /// <summary>
    /// Only local Z changes, so the drag position on screen is kept.
    /// </summary>
    void ChangeZ(bool isUp)
    {
        var vPos = transform.localPosition;

        if (isUp)
        {
            transform.localPosition = new Vector3(vPos.x, vPos.y, -0.02f);
        }
        else
        {
            transform.localPosition = new Vector3(vPos.x, vPos.y, -0.01f);
        }
    }
}
