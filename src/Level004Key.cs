/*
 * Configures the key's draggable Entity: it lies rotated and flipped at rest, straightens while
 * dragged and returns to that pose on reset. Using it fades in the open door and completes the
 * level when the fade ends.
 */
using UnityEngine;
using DG.Tweening;

public class Level004Key : MonoBehaviour {
    public LocationController controller;
    public SpriteRenderer openedDoor;

    void Start() {
        Entity entity = GetComponent<Entity>();
        entity.minDistanceToUse = 1f;
        entity.onUse.AddAction(OnKeyUse);
        entity.onBeginDrag.AddAction(() => {
            transform.eulerAngles = new Vector3(0f, 0f, 0f);
            GetComponent<SpriteRenderer>().flipX = false;
        });
        entity.onReset.AddAction(() => {
            transform.eulerAngles = new Vector3(0f, 0f, -96.5f);
            GetComponent<SpriteRenderer>().flipX = true;
        });
        entity.startPosition = new Vector3(0f, -1.5f, -0.02f);
    }

    void OnKeyUse() {
        openedDoor.DOFade(1f, 0.5f).OnComplete(()=> {
            controller.CompleteLevel(true);
        });
        AudioManager.Instance.PlaySound("Unlock");
        // The key hides at once, while the door fade still runs on to its completion callback.
        Deactivate();
    }

    void Deactivate() {
        gameObject.SetActive(false);
        enabled = false;
    }
}
