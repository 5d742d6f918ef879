/*
 * Sets up the chain-cutting key with a use distance of 1 and a shadow hidden while dragged. On
 * use, every lock element fades over 0.7 s while the first one slides to y = 0; when that move
 * ends, the door fades in and the level completes.
 */
using DG.Tweening;
using UnityEngine;

public class Level030Key : MonoBehaviour {
    public SpriteRenderer openedDoor;
    public SpriteRenderer shadow;

    public SpriteRenderer[] lockElements;

    public LocationController controller;

    private Entity keyEntity;

    void Start() {
        keyEntity = GetComponent<Entity>();
        keyEntity.minDistanceToUse = 1f;

        keyEntity.onBeginDrag.AddAction(() => {
            shadow.enabled = false;
        });

        keyEntity.onReset.AddAction(() => {
            shadow.enabled = true;
        });

        keyEntity.onUse.AddAction(OnKeyUse);
    }
    
    private void OnKeyUse() {
        AudioManager.Instance.PlaySound("CutChain");

        for(int i = 0; i < lockElements.Length; i++) {
            lockElements[i].DOFade(0f, 0.7f);
        }

        // lockElements needs at least one entry, because completion hangs off the first element's
        // move.
        lockElements[0].transform.DOMoveY(0f, 0.7f).OnComplete(() => {
            AudioManager.Instance.PlaySound("Unlock");

            openedDoor.DOFade(1f, 0.5f);

            controller.CompleteLevel(true);
        } );
    }
}
