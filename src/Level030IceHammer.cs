/*
 * Drives the hammer, the chisel's partner on the small ice pieces. Each use sets the hammer beside
 * the target, swings it to 45 degrees and back, fades the piece in and lowers the shared
 * smallPieces count; at zero it switches the chisel to the big pieces and deactivates itself.
 */
using DG.Tweening;
using UnityEngine;

public class Level030IceHammer : MonoBehaviour {
    public Level030IceBlock block;
    public Level030IceBit bit;
    public GameObject floorHammer;

    private Entity hammerEntity;

    void Start() {
        hammerEntity = GetComponent<Entity>();
        hammerEntity.startPosition = new Vector3(4f, -2.15f, -0.07f);
        hammerEntity.minDistanceToUse = 1.5f;
        hammerEntity.IsDestroy = false;

        hammerEntity.onUse.AddAction(ChopIce);
    }

    private void ChopIce() {
        GetComponent<Collider2D>().enabled = false;

        // The hammer sits 0.75 left of and 0.45 above the target; a piece at (2, -1) puts it at
        // (1.25, -0.55).
        transform.position = new Vector3(hammerEntity.GetUsedObject().position.x - 0.75f, hammerEntity.GetUsedObject().position.y + 0.45f, -0.07f);
        transform.DORotate(new Vector3(0f, 0f, 45f), 0.3f).OnComplete(() => {
            transform.DORotate(new Vector3(0f, 0f, 0f), 0.3f).OnComplete(() => {
                AudioManager.Instance.PlaySound("IceBreak");

                hammerEntity.GetUsedObject().GetComponent<SpriteRenderer>().DOFade(1f, 0.3f);

                GetComponent<Collider2D>().enabled = true;

                // Counted when the swing lands; pieces the chisel breaks lower the same counter.
                block.smallPieces -= 1;
                if(block.smallPieces == 0) {
                    bit.ChangePieces();

                    DeactivateHammer();
                }
            } );
        } );

        hammerEntity.objects.Remove(hammerEntity.GetUsedObject());
        bit.GetComponent<Entity>().objects.Remove(hammerEntity.GetUsedObject());
    }

    /// <summary>
    /// The chisel also calls this when its own strike empties the count.
    /// </summary>
    public void DeactivateHammer() {
        block.isHammerFinished = true;
        floorHammer.SetActive(false);
        gameObject.SetActive(false);
        enabled = false;
    }
}
