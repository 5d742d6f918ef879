/*
 * Wires a two-step unlock. Using this dragged entity slides the cover aside and enables the key's
 * collider. Using the key then fades in the open door and completes the level. Activate adds the
 * cover to this entity's objects list.
 */
using UnityEngine;
using DG.Tweening;

public class Level037Detail : MonoBehaviour
{
    public LocationController controller;
    public GameObject key;
    public Transform cover;
    public SpriteRenderer openedDoor;
    public SpriteRenderer shadow;
    public SpriteRenderer emptyCell;

    void Start()
    {
        Entity entity = GetComponent<Entity>();

        entity.onUse.AddAction(OnUse);
        // The shadow is off while the entity is dragged and back on after a reset, so it shows
        // only while the entity is at rest.
        entity.onBeginDrag.AddAction(() => {
            shadow.enabled = false;
        });
        entity.onReset.AddAction(() => {
            shadow.enabled = true;
        });
        key.GetComponent<Entity>().onUse.AddAction(OnKeyUse);
    }

    void OnKeyUse()
    {
        AudioManager.Instance.PlaySound("Unlock");

        openedDoor.DOFade(1f, 0.5f).OnComplete(() => {
            controller.CompleteLevel(true);
        });
    }

    void OnUse()
    {
        AudioManager.Instance.PlaySound("Magic");

        emptyCell.enabled = false;

        // The key's collider is enabled only after the 0.5 second slide ends, so the key cannot be
        // used while the cover is still moving.
        cover.DOLocalMoveX(0.7f, 0.5f).OnComplete(() => {
            key.GetComponent<Collider2D>().enabled = true;
        });
    }

    public void Activate()
    {
        GetComponent<Entity>().objects.Add(cover);
    }
}
