/*
 * Sets up a draggable key through its Entity: the shadow is hidden during a drag and restored on
 * reset, and using the key hides the box, plays the unlock sound and fades in the opened door.
 */
using DG.Tweening;
using UnityEngine;

public class Level027Key : MonoBehaviour {
    public LocationController controller;

    public SpriteRenderer OpenedDoor;

    public SpriteRenderer shadow;
    public GameObject box;

    void Start() {
        GetComponent<Entity>().onBeginDrag.AddAction(() => {
            shadow.enabled = false;
        });

        GetComponent<Entity>().onReset.AddAction(() => {
            shadow.enabled = true;
        });

        GetComponent<Entity>().onUse.AddAction(OnKeyUse);
    }

    private void OnKeyUse() {
        box.SetActive(false);

        AudioManager.Instance.PlaySound("Unlock");

        OpenedDoor.DOFade(1f, 0.5f);

        // The level completes at once, without waiting for the half-second door fade.
        controller.CompleteLevel(true);

        Deactivate();
    }

    private void Deactivate() {
        GetComponent<Collider2D>().enabled = false;

        gameObject.SetActive(false);
        enabled = false;
    }
}
