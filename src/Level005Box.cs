/*
 * Runs a three-step box puzzle. Tilting the box drops it to the floor and adds the closed cover to
 * the scalpel Entity's objects; cutting the cover reveals and enables the key; using the key opens
 * the door and completes the level. Both draggable items fade their shadow out when dragged and
 * back in on reset.
 */
using UnityEngine;
using DG.Tweening;

public class Level005Box : MonoBehaviour {
    public SpriteRenderer boxShadow1, boxShadow2, openCover1, openCover2, keyShadow, openedDoor, scalpelShadow;
    public GameObject closeCover,  scalpel,  key;
    public LocationController controller;

    void Start() {
        GetComponent<TiltBehaviours>().onComplete.AddAction(OnTilt);
        scalpel.GetComponent<Entity>().onUse.AddAction(OnScalpelUse);
        scalpel.GetComponent<Entity>().minDistanceToUse = 1f;
        key.GetComponent<Entity>().onUse.AddAction(OnKeyUse);
        key.GetComponent<Entity>().onBeginDrag.AddAction(() => {
            keyShadow.DOFade(0f, 0.1f);
        });
        key.GetComponent<Entity>().onReset.AddAction(() => {
            keyShadow.DOFade(1f, 0.1f);
        });
        scalpel.GetComponent<Entity>().onBeginDrag.AddAction(() => {
            scalpelShadow.DOFade(0f, 0.1f);
        });
        scalpel.GetComponent<Entity>().onReset.AddAction(() => {
            scalpelShadow.DOFade(1f, 0.1f);
        });
    }

    void OnTilt() {
        // The cover Transform joins the scalpel's objects list only here, after the tilt has
        // fired, not at Start.
        scalpel.GetComponent<Entity>().objects.Add(closeCover.GetComponent<Transform>());
        boxShadow2.DOFade(0f, 0.3f);
        transform.DOMove(new Vector3(0f, -1.4f, -0.03f), 0.5f).OnComplete(()=> {
            AudioManager.Instance.PlaySound("Drop");
            boxShadow1.DOFade(1f, 0.3f);
        });
        transform.DORotate(new Vector3(0f, 0f, 0f), 0.5f);
    }

    void OnScalpelUse() {
        AudioManager.Instance.PlaySound("CottonRip");
        closeCover.SetActive(false);
        openCover1.DOFade(1f, 0.3f);
        openCover2.DOFade(1f, 0.3f);
        key.GetComponent<SpriteRenderer>().DOFade(1f, 0.3f);
        // The key's collider is switched on only here, as its sprite starts fading in, so the key
        // becomes interactive only after the cover is cut.
        key.GetComponent<Collider2D>().enabled = true;
        keyShadow.DOFade(1f, 0.3f);
    }

    void OnKeyUse() {
        AudioManager.Instance.PlaySound("Unlock");
        openedDoor.DOFade(1f, 0.5f);
        controller.CompleteLevel(true);
        boxShadow1.enabled = false;
        gameObject.SetActive(false);
        enabled = false;
    }
}
