/*
 * Rotating switch on the panel's board: each tap steps state 1 to 4 and back to 1, turning it a
 * quarter turn clockwise, and a victory check runs only when it reaches its winning state.
 */
using UnityEngine;
using DG.Tweening;

public class Level048Switch : TapBehaviour
{
    public Level048Panel controller;
    public SpriteRenderer switchLight;
    public int state = 1;
    public int winningState;
    Collider2D switchCollider;

    public override void OnTap(Vector2 tapPosition)
    {
        if (state == 4)
        {
            state = 1;
        }
        else
        {
            state++;
        }
        // State 3 gives -180 degrees; state 1 gives 0.
        transform.DORotate(new Vector3(0, 0, -(state - 1) * 90), 0.3f);
        AudioManager.Instance.PlaySound("MenuClick");
        if (state == winningState)
        {
            controller.CheckVictory();
        }
    }

    public void Dectivate()
    {
        gameObject.SetActive(false);
        enabled = false;
    }

    public void Highlight()
    {
        switchCollider.enabled = false;
        switchLight.DOFade(1, 0.3f);
    }

    private void Start()
    {
        switchCollider = GetComponent<Collider2D>();
    }
}
