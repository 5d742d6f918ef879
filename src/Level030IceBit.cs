/*
 * Drives the chisel in a two-phase ice puzzle that shares counters with the hammer on the block.
 * Each use on a small piece fades that piece in. Once smallPieces runs out, ChangePieces swaps the
 * handler to ChopBigIce, and the big pieces are faded out one by one until the board breaks.
 */
using DG.Tweening;
using UnityEngine;

public class Level030IceBit : MonoBehaviour {
    public Level030IceBlock block;
    public GameObject iceHammer;

    private Entity bitEntity;

    void Start() {
        bitEntity = GetComponent<Entity>();
        // Fixes the start position and use distance, and keeps the chisel after each use rather
        // than destroying it.
        bitEntity.startPosition = new Vector3(1.25f, -2.15f, -0.07f);
        bitEntity.minDistanceToUse = 1.5f;
        bitEntity.IsDestroy = false;

        bitEntity.onUse.AddAction(ChopIce);
    }

    private void ChopIce() {
        GetComponent<Collider2D>().enabled = false;

        // The chisel appears 1.5 above the target and drops to 0.5 above it in 0.3 s; for a piece
        // at y = -1 it starts at 0.5 and lands at -0.5.
        transform.position = new Vector3(bitEntity.GetUsedObject().position.x, bitEntity.GetUsedObject().position.y + 1.5f, -0.07f);

        transform.DOMoveY(bitEntity.GetUsedObject().position.y + 0.5f, 0.3f).OnComplete(() => {
            AudioManager.Instance.PlaySound("IceBreak");

            bitEntity.GetUsedObject().GetComponent<SpriteRenderer>().DOFade(1f, 0.3f);

            GetComponent<Collider2D>().enabled = true;

            // The shared counter hits zero when the last strike of either tool lands, so this tool
            // then switches both.
            block.smallPieces -= 1;
            if(block.smallPieces <= 0) {
                ChangePieces();
                iceHammer.GetComponent<Level030IceHammer>().DeactivateHammer();
            }
        } );

        // The target leaves both tools' lists right away, while the strike is still animating.
        bitEntity.objects.Remove(bitEntity.GetUsedObject());
        iceHammer.GetComponent<Entity>().objects.Remove(bitEntity.GetUsedObject());
    }

    public void ChangePieces() {
        // Clearing first keeps ChopIce from also running on later uses.
        bitEntity.onUse.ClearActions();
        bitEntity.onUse.AddAction(ChopBigIce);

        for(int i = 0; i < block.bigPieces.Length; i++) {
            bitEntity.objects.Add(block.bigPieces[i]);
            block.bigPieces[i].DOShakeScale(0.1f, new Vector3(0.1f, 0.1f, 0f), 10, 90f, true);
        }

        AudioManager.Instance.PlaySound("CrackBone");
    }

    private void ChopBigIce() {
        GetComponent<Collider2D>().enabled = false;

        bitEntity.objects.Remove(bitEntity.GetUsedObject());

        transform.position = new Vector3(bitEntity.GetUsedObject().position.x, bitEntity.GetUsedObject().position.y + 1.5f, -0.07f);

        transform.DOMoveY(bitEntity.GetUsedObject().position.y + 0.5f, 0.3f).OnComplete(() => {
            GetComponent<Collider2D>().enabled = true;

            AudioManager.Instance.PlaySound("IceBreak");

            bitEntity.GetUsedObject().GetComponent<SpriteRenderer>().DOFade(0f, 0.3f).OnComplete(() => {
                // Each piece is removed before its strike starts, so the list is empty only after
                // the last big piece's fade ends.
                if(bitEntity.objects.Count == 0) {
                    block.isBitFinished = true;
                    block.BreakBoard();
                }
            });

            if(bitEntity.GetUsedObject().transform.childCount > 0) {
                bitEntity.GetUsedObject().GetChild(0).GetComponent<SpriteRenderer>().DOFade(0f, 0.3f);
            }
        } );
    }
}
