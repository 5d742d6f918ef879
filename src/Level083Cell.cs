/*
 * A grid cell with row and column; its item is its first child, null when the cell is empty.
 */
using UnityEngine;

public class Level083Cell : MonoBehaviour
{
    public int row;
    public int column;

    public Level083Item GetChild()
    {
        if (transform.childCount > 0)
        {
            return transform.GetChild(0).GetComponent<Level083Item>();
        }
        return null;
    }
}
