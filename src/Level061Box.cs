/*
 * Tapping the box disables its collider and slides it over one second to a fixed spot. The pencils
 * collider is enabled only when the slide ends.
 */
using DG.Tweening;
using UnityEngine;

public class Level061Box : TapBehaviour
{
    public Collider2D pencils;
    Collider2D boxCollider;

    void Start ()
    {
        boxCollider = GetComponent<Collider2D>();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        boxCollider.enabled = false;
        AudioManager.Instance.PlaySound("DragWood");
        transform.DOMove(new Vector3(1.45f, -0.69f, -0.035f), 1).OnComplete(() =>
        {
            pencils.enabled = true;
            enabled = false;
        });
    }
}
