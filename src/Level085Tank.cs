/*
 * A single tap drags the tank to finishPos and registers the tank as a target for the forceps.
 */
using DG.Tweening;
using UnityEngine;

public class Level085Tank : TapBehaviour
{
    public Entity forceps;
    public Transform finishPos;

    private Collider2D tankCollider;

    private void Start()
    {
        tankCollider = GetComponent<Collider2D>();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        // The collider and the component are both turned off, so only the first tap has any
        // effect.
        tankCollider.enabled = false;
        AudioManager.Instance.PlaySound("DragWoodLooped");
        transform.DOMove(finishPos.position, 0.5f);
        forceps.objects.Add(transform);
        enabled = false;
    }
}
