/*
 * A tap fades the snow out, enables the bit's collider once the fade ends, and deactivates this
 * object while the fade is still running. Start also sets up the bit's Entity: it is kept after
 * use, tilted to 45 degrees while dragged and to 90 on reset.
 */
using DG.Tweening;
using UnityEngine;

public class Level030Snow : TapBehaviour {
    public SpriteRenderer snow;
    public GameObject IceHammer;
    public GameObject iceBit;
    public GameObject bit;
    public Level030IceBlock iceBlock;

    public override void OnTap(Vector2 tapPosition) {
        AudioManager.Instance.PlaySound("Magic");

        snow.DOFade(0f, 0.5f).OnComplete(() => {
            bit.GetComponent<Collider2D>().enabled = true;
        } );

        Deactivate();
    }

    private void Deactivate() {
        GetComponent<Collider2D>().enabled = false;

        gameObject.SetActive(false);
        enabled = false;
    }

    private void Start() {
        Entity bitEntity = bit.GetComponent<Entity>();
        bitEntity.IsDestroy = false;

        bitEntity.onUse.AddAction(OnBitUse);

        bitEntity.onBeginDrag.AddAction(() => {
            bit.GetComponent<Transform>().eulerAngles = new Vector3(0f, 0f, 45f);
        } );

        bitEntity.onReset.AddAction(() => {
            bit.GetComponent<Transform>().eulerAngles = new Vector3(0f, 0f, 90f);
        } );
    }

    private void OnBitUse() {
        // The x values match the start positions the two tools set for themselves; the y here is
        // -2.55.
        IceHammer.GetComponent<Transform>().localPosition = new Vector3(4f, -2.55f, -0.02f);

        iceBit.transform.localPosition = new Vector3(1.25f, -2.55f, -0.02f);

        // Because the bit is not destroyed, it is snapped back to its start position before the
        // board opens.
        bit.transform.position = bit.GetComponent<Entity>().startPosition;

        iceBlock.OpenBoard();
    }
}
