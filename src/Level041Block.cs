using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Block of the 6x6 rush-hour board. It is dragged along its own axis and moves cell by cell while
/// the cells ahead are free. Cells are 1 unit, the grid is centred on the board and x, y grow to the
/// right and up; the block's transform sits at its centre.
/// </summary>
public class Level041Block : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    /// <summary>
    /// Byte-backed block orientation, defaulting to Horizontal.
    /// </summary>
    public enum Type : byte
    {
        Horizontal = 0,
        Vertical = 1
    }

    public Level041BoardController controller;
    public Type type;
    public int size;
    public int x;
    public int y;
    public int prevX;
    public int prevY;

    Vector3 dragStart;
    Vector3 pointerStart;

    void Start()
    {
        transform.localPosition = CellPosition();
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        dragStart = transform.localPosition;
        pointerStart = Camera.main.ScreenToWorldPoint(eventData.position);
    }

    public void OnDrag(PointerEventData eventData)
    {
        Vector3 position = dragStart + Camera.main.ScreenToWorldPoint(eventData.position) - pointerStart;

        // One cell at a time, so a quick drag stops at the first block in the way.
        if (type == Type.Horizontal)
        {
            int target = Mathf.Clamp(Mathf.RoundToInt(position.x + 2.5f - (size - 1) * 0.5f), 0, 6 - size);
            while (x != target && Step(x + (target > x ? 1 : -1), y)) { }
        }
        else
        {
            int target = Mathf.Clamp(Mathf.RoundToInt(position.y + 2.5f - (size - 1) * 0.5f), 0, 6 - size);
            while (y != target && Step(x, y + (target > y ? 1 : -1))) { }
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        // The exit is on the right edge of the key block's row.
        if (controller.keyBlock == this && x + size == 6)
        {
            controller.Complete();
        }
    }

    public void Deactivate()
    {
        GetComponent<Collider2D>().enabled = false;
        enabled = false;
    }

    bool Step(int newX, int newY)
    {
        prevX = x;
        prevY = y;
        if (!controller.IsCanMove(newX, newY, this))
        {
            return false;
        }

        controller.Move(this, newX, newY);
        x = newX;
        y = newY;
        transform.localPosition = CellPosition();
        return true;
    }

    Vector3 CellPosition()
    {
        float z = transform.localPosition.z;
        if (type == Type.Horizontal)
        {
            return new Vector3(x + (size - 1) * 0.5f - 2.5f, y - 2.5f, z);
        }
        return new Vector3(x - 2.5f, y + (size - 1) * 0.5f - 2.5f, z);
    }
}
