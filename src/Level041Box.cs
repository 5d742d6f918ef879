/*
 * A single tap disables the box collider and slides the box to a fixed world position over one
 * second. After that the chalks collider is enabled.
 */
using UnityEngine;
using DG.Tweening;

public class Level041Box : TapBehaviour
{
    public Collider2D chalks;
    Collider2D boxCollider;

    void Start()
    {
        boxCollider = GetComponent<Collider2D>();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        boxCollider.enabled = false;
        AudioManager.Instance.PlaySound("DragWood");

        transform.DOMove(new Vector3(1.45f, -0.69f, -0.035f), 1f).OnComplete(() => {
            chalks.enabled = true;
            enabled = false;
        });
    }
}
