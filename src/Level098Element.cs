/*
 * A swap puzzle element whose integer state sets its rotation to state × -30 degrees on z, so
 * state 3 gives -90. A tap shrinks the collider's transform to 0.9 over 0.1 s and reports to the
 * controller only after that. Move and ResetElement scale it back to 1 and re-enable the collider
 * when their tweens end.
 */
using UnityEngine;
using DG.Tweening;

public class Level098Element : TapBehaviour
{
    public int state;
    public int winningState;
    public bool isCorrect { get { return state == winningState; } }
    public int circle;
    public Collider2D elementCollider;
    public Level098Controller controller;

    /// <summary>
    /// Cleared by Deactivate so that callbacks from tweens still running do not re-enable the
    /// collider after the puzzle is solved.
    /// </summary>
    private bool isActive = true;

    private const float stepAngle = -30f;

    private void Start()
    {
        
    }

    public override void OnTap(Vector2 tapPosition)
    {
        elementCollider.transform.DOScale(0.9f, 0.1f).OnComplete(()=>
        {
            controller.ClickButton(this);
        });
        AudioManager.Instance.PlaySound("MenuClick");
    }

    public void Move()
    {
        elementCollider.transform.DOScale(1f, 0.1f);
        // The rotation is to an absolute angle, so the result depends only on state, not on the
        // previous rotation.
        transform.DORotate(new Vector3(0f, 0f, state * stepAngle), 0.3f).OnComplete(()=>
        {
            // The collider is re-enabled after the rotation ends, unless the puzzle was solved
            // meanwhile.
            if(isActive)
                elementCollider.enabled = true;
        });
    }

    public void ResetElement()
    {
        elementCollider.transform.DOScale(1f, 0.1f).OnComplete(()=>{
            if(isActive)
                elementCollider.enabled = true;
        });
    }

    public void Deactivate()
    {
        isActive = false;
        elementCollider.enabled = false;
        enabled = false;
    }
}
