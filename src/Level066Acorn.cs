/*
 * Starts on the tree. The first tap drops it to y = -2.2, levels its rotation and enables dragging
 * through its entity. When the entity is used on the scales, the acorn snaps onto the target and
 * adds one to the scales' pigletWeight. A reset takes that one back off. isOnscales keeps a
 * repeated drop or reset from counting twice.
 */
using DG.Tweening;
using UnityEngine;

public class Level066Acorn : TapBehaviour
{
    public int weight;
    public Level066Scales scales;
    private bool isOnTree = true, isOnscales;
    private Entity entity;
    private Collider2D acornCollider;

    private void Start()
    {
        entity = GetComponent<Entity>();
        // Set so the entity is not destroyed on use and must come within 1 unit of a target to
        // count.
        entity.IsDestroy = false;
        entity.minDistanceToUse = 1f;
        entity.onUse.AddAction(PutOnScales);
        entity.onReset.AddAction(TakeOff);
        acornCollider = GetComponent<Collider2D>();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        if (isOnTree)
        {
            acornCollider.enabled = false;
            // The collider stays off during the fall. The landing spot becomes the start position
            // the entity is reset to.
            transform.DOMoveY(-2.2f, 0.7f).OnComplete(() =>
            {
                acornCollider.enabled = true;
                entity.startPosition = transform.position;
            });
            transform.DORotate(new Vector3(0, 0, 0), 0.7f);
            entity.enabled = true;
            isOnTree = false;
        }
    }

    private void TakeOff()
    {
        if (isOnscales)
        {
            // Each acorn counts as 1 toward pigletWeight, not its weight field.
            scales.pigletWeight--;
            scales.SetArrow();
            isOnscales = false;
        }
    }

    /// <summary>
    /// Snaps onto the target every time, but only counts the first placement.
    /// </summary>
    private void PutOnScales()
    {
        transform.position = entity.GetUsedObject().position;
        if (!isOnscales)
        {
            scales.pigletWeight++;
            scales.SetArrow();
            isOnscales = true;
        }
    }
}
