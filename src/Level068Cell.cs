/*
 * A grid cell that knows its column and can tell whether a block covers it.
 */
using UnityEngine;

public class Level068Cell : MonoBehaviour
{
    public CellState cellState;
    [SerializeField] private int xPos;
    [SerializeField] private Level068CellsController controller;
    public enum CellState { ACTIVE, DEACTIVE }

    /// <summary>
    /// A cell is occupied if any block in the same column has one of its points within 0.1 units of
    /// the cell. It returns true when no block matches, so xPos must equal the column the cell sits
    /// in.
    /// </summary>
    public bool IsEmpty()
    {
        for (int i = 0; i < controller.blocks.Length; ++i)
        {
            Level068Block block = controller.blocks[i];
            if (block.xPos == xPos)
            {
                for (int j = 0; j < block.points.Length; ++j)
                {
                    if (Vector2.Distance(block.points[j].position, transform.position) < 0.1f) return false;
                }
            }
        }
        return true;
    }
}
