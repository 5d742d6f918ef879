/*
 * A pooled puzzle item whose itemType picks its sprite from cellsController.stages by enum value;
 * merging advances it one stage, and reaching FOURTH_STAGE wins the puzzle.
 */
using DG.Tweening;
using UnityEngine;

public class Level083Item : MonoBehaviour
{
    public Level083ItemType itemType;

    public Level083Controller cellsController;

    private SpriteRenderer rend;

    private void OnEnable()
    {
        // Caching in OnEnable makes the renderer ready as soon as the item is instantiated, before
        // SetType is first called.
        rend = GetComponent<SpriteRenderer>();
    }

    public void ChangeType()
    {
        // The incremented value then indexes stages, so stages must hold a sprite for every value
        // reached.
        itemType++;
        rend.sprite = cellsController.stages[(int)itemType];

        if (itemType.Equals(Level083ItemType.FOURTH_STAGE))
        {
            cellsController.IsComplete = true;
            cellsController.Victory();

            AudioManager.Instance.PlaySound("Magic", 1f);
            cellsController.GetComponent<Collider2D>().enabled = false;
            cellsController.enabled = false;
        }
    }

    public void ResetType()
    {
        itemType = Level083ItemType.FIRST_STAGE;
        rend.sprite = cellsController.stages[0];
        transform.parent = cellsController.stackWrapper;
        transform.localPosition = Vector3.zero;

        // Returning to stackWrapper and the pool lets AddedItem reuse the item.
        cellsController.itemsOnStack.Push(this);
    }

    public void SetType(Level083ItemType type)
    {
        itemType = type;
        rend.sprite = cellsController.stages[(int)type];
    }
}
