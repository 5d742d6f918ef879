using UnityEngine;

/// <summary>
/// Sliding block in a 2x10 grid whose rows count downward. yPos is the block's bottom cell, and it
/// covers blockSize cells from there up, or one if blockSize is 0.
/// </summary>
public class Level068Block : FreeDragBehaviours
{
    public int xPos;
    public int yPos;
    public Transform[] points;
    [SerializeField] private bool blockWithKey;
    [SerializeField] private Level068CellsController controller;
    [SerializeField] private float size;
    [SerializeField] private int blockSize;
    private Vector3 prePos;


    void Start()
    {
        onDrag.AddAction(OnDrag);
        onDown.AddAction(() => { prePos = transform.position; });
    }

    private void OnDrag()
    {
        // Moves at most one cell per drag event and only once the block is within 0.3 of the
        // target cell.
        if (prePos.y > transform.position.y)
        {
            Level068Cell cellBelow = controller.GetCell(xPos, yPos + 1);
            if (cellBelow != null && cellBelow.cellState == Level068Cell.CellState.ACTIVE && cellBelow.IsEmpty())
                if (Mathf.Abs(cellBelow.transform.position.y - transform.position.y) < 0.3f) yPos++;
        }
        else if (prePos.y < transform.position.y)
        {
            // The cell past the block's other end is yPos - blockSize, or yPos - 1 if blockSize is 0.
            Level068Cell cellAbove = controller.GetCell(xPos, yPos - (blockSize == 0 ? 1 : blockSize));
            if (cellAbove != null && cellAbove.cellState == Level068Cell.CellState.ACTIVE && cellAbove.IsEmpty())
                if (Mathf.Abs(cellAbove.transform.position.y - transform.position.y) < 0.3f) yPos--;
        }

        // Sideways moves need every cell of the block height free in the target column, checked
        // from the bottom up.
        if (prePos.x > transform.position.x)
        {
            int blSize = blockSize == 0 ? 1 : blockSize;
            Level068Cell[] neighbors = new Level068Cell[blSize];
            for (int i = 0; i < blSize; ++i)
            {
                neighbors[i] = controller.GetCell(xPos - 1, yPos - i);
                if (neighbors[i] == null || neighbors[i].cellState == Level068Cell.CellState.DEACTIVE || !neighbors[i].IsEmpty()) break;
                if (i == blSize - 1 && Mathf.Abs(neighbors[0].transform.position.x - transform.position.x) < 0.5f) xPos--;
            }
        }
        else if (prePos.x < transform.position.x)
        {
            int blSize = blockSize == 0 ? 1 : blockSize;
            Level068Cell[] neighbors = new Level068Cell[blSize];
            for (int i = 0; i < blSize; ++i)
            {
                neighbors[i] = controller.GetCell(xPos + 1, yPos - i);
                if (neighbors[i] == null || neighbors[i].cellState == Level068Cell.CellState.DEACTIVE || !neighbors[i].IsEmpty()) break;
                if (i == blSize - 1 && Mathf.Abs(neighbors[0].transform.position.x - transform.position.x) < 0.5f) xPos++;
            }
        }

        // Snaps to the current cell each frame, with size offsetting the sprite from the cell.
        Vector3 newPos = controller.GetCell(xPos, yPos).transform.position;
        transform.position = new Vector3(newPos.x, newPos.y + size, -0.3f);
        prePos = transform.position;
        // The key block reaching row 9 completes the puzzle.
        if (blockWithKey && yPos > 8) controller.Complete();
    }

    public void Deactivate()
    {
        GetComponent<Collider2D>().enabled = false;
        enabled = false;
    }
}
