using UnityEngine;
using DG.Tweening;

/// <summary>
/// A metal piece dropped on its spot on the anvil joins the hammer's list; the hammer forges the key
/// from four of them.
/// </summary>
public class Level006MetalPiece : MonoBehaviour {
    public Level006Hammer hammer;
    Entity entity;

    void Start() {
        entity = GetComponent<Entity>();
        // The piece stays on the anvil after use, so the hammer can shake it or fade it out.
        entity.IsDestroy = false;
        entity.onUse.AddAction(OnPieceUse);
    }

    void OnPieceUse() {
        GetComponent<Collider2D>().enabled = false;
        transform.DOMove(entity.GetUsedObject().position, 0.3f);
        AudioManager.Instance.PlaySound("Iron");
        hammer.pieces.Add(this);
    }
}
