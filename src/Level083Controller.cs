/*
 * Runs a 4 by 4 merge puzzle: slides push items toward a wall, equal neighbours merge, and a
 * fourth-stage item ends it. Cells are this object's first 16 children, and an item belongs to a
 * cell by being its child transform; a pool of 20 items waits under stackWrapper in itemsOnStack.
 * Each slide walks every item step by step toward the wall, and if any item moved into an empty
 * cell, AddedItem places a new one from the pool. Level083Item.ChangeType reports victory, after
 * which Complete swaps the board for the table watermelon.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;

public class Level083Controller : MonoBehaviour
{
    public Entity roller;
    public Sprite[] stages;

    public Collider2D rolling;

    public Transform stackWrapper;
    public Transform board;

    public Transform tableWatermelon;

    /// <summary>
    /// Items not on the board: filled in Start, popped by AddedItem and refilled by
    /// Level083Item.ResetType after a merge.
    /// </summary>
    public Stack<Level083Item> itemsOnStack;

    /// <summary>
    /// Items only enter empty cells, so at most 16 sit on the board and at least four of the 20
    /// stay pooled; Pop never meets an empty stack.
    /// </summary>
    const int stackCount = 20;
    const int maxLine = 4;

    /// <summary>
    /// сетка для передвижения объекта
    /// </summary>
    Level083Cell[,] cells;
    /// <summary>
    /// Same cells in child order; since cells[row, column] is child row * 4 + column,
    /// cellsOnLine[i] equals cells[i / 4, i % 4].
    /// </summary>
    Level083Cell[] cellsOnLine;

    private SlideBehaviours slideBehaviour;

    /// <summary>
    /// Set by Level083Item.ChangeType when a fourth-stage item appears; slides are ignored from
    /// then on.
    /// </summary>
    public bool IsComplete { get; set; }

    private void Start()
    {
        slideBehaviour = GetComponent<SlideBehaviours>();

        slideBehaviour.onLeftSlide.AddAction(OnLeftSlide);
        slideBehaviour.onRightSlide.AddAction(OnRightSlide);
        slideBehaviour.onTopSlide.AddAction(OnTopSlide);
        slideBehaviour.onDownSlide.AddAction(OnDownSlide);


        // Needs at least 16 children, each with a Level083Cell; row and column are rewritten from
        // child order, so values set in the scene are overwritten.
        cells = new Level083Cell[maxLine, maxLine];
        for (int row = 0; row < maxLine; row++)
        {
            for (int column = 0; column < maxLine; column++)
            {
                cells[row, column] = transform.GetChild(ConvertMatrixToLine(row, column)).GetComponent<Level083Cell>();
                cells[row, column].row = row;
                cells[row, column].column = column;
            }
        }

        cellsOnLine = new Level083Cell[cells.Length];
        for(int i = 0; i < cellsOnLine.Length; i++)
        {
            cellsOnLine[i] = transform.GetChild(i).GetComponent<Level083Cell>();
        }

        itemsOnStack = new Stack<Level083Item>(stackCount);

        for (int i = 0; i < stackCount; i++)
        {
            // Each pool item is a new instance of the Level083/FirstStage resource, parented to
            // stackWrapper and linked back to this controller so it can merge and report victory.
            GameObject item = Instantiate(Resources.Load<GameObject>("Level083/FirstStage"));

            item.transform.parent = stackWrapper;
            item.transform.localPosition = Vector3.zero;
            item.GetComponent<Level083Item>().cellsController = this;

            itemsOnStack.Push(item.GetComponent<Level083Item>());
        }


        // The board starts with two items.
        AddedItem();
        AddedItem();
    }

    public void Victory()
    {
        // Delays the board swap by 1.5 seconds after the winning merge.
        Invoke("Complete", 1.5f);
    }

    private void Complete()
    {
        board.gameObject.SetActive(false);
        tableWatermelon.gameObject.SetActive(true);

        // tableWatermelon is added to roller.objects, and the rolling collider, turned off by
        // Level083Button, is enabled again.
        roller.objects.Add(tableWatermelon);
        rolling.enabled = true;
    }

    /// <summary>
    /// Columns are scanned from 0 upward, so items nearer the left wall settle first and those
    /// behind stop against or merge with them. Each item steps left one cell at a time: into an
    /// empty cell it moves on and marks isAdded; onto an item of equal type the target is upgraded
    /// and the mover returns to the pool; a different type stops it.
    /// </summary>
    private void OnLeftSlide()
    {
        if (!IsComplete)
        {
            bool isAdded = false;

            for (int line = 0; line < maxLine; line++)
            {
                for (int i = 0; i < maxLine; i++)
                {
                    if (cells[line, i].column >= 0 && cells[line, i].GetChild() != null)
                    {
                        // safeWhile ends the walk after more than maxLine steps; reaching column 0
                        // from column 3 takes at most three, so the log fires only if cell data
                        // disagrees with the grid.
                        int safeWhile = 0;
                        Level083Item item = cells[line, i].GetChild();
                        // Position is reread from the parent cell on each step, since the item is
                        // reparented as it moves.
                        while (item.transform.parent.GetComponent<Level083Cell>().column != 0)
                        {
                            Level083Cell targetCell = cells[item.transform.parent.GetComponent<Level083Cell>().row,
                                item.transform.parent.GetComponent<Level083Cell>().column - 1];

                            if (targetCell.GetChild() != null)
                            {
                                // Worked case: row [A, A, _, _] with equal types; the item at
                                // column 1 finds column 0 equal, so column 0 goes up one stage and
                                // the mover leaves the board.
                                if (targetCell.GetChild().itemType.Equals(item.itemType))
                                {
                                    targetCell.GetChild().ChangeType();
                                    item.ResetType();
                                    break;
                                }
                                else
                                {
                                    // A different type blocks the mover where it is.
                                    break;
                                }
                            }
                            else
                            {
                                item.transform.parent = targetCell.transform;
                                item.transform.localPosition = Vector3.zero;

                                isAdded = true;
                            }

                            safeWhile++;
                            if (safeWhile > maxLine)
                            {
                                Debug.Log("LeftSlide - Infinity");
                                break;
                            }
                        }
                    }


                }

            }


            // A slide that only merged or moved nothing adds no item. isAdded needs a move into an
            // empty cell, and since slides never add items, the board then still has an empty cell
            // for GetFreeCell.
            if (isAdded)
            {
                AddedItem();
            }
        }
    }

    /// <summary>
    /// Same walk as OnLeftSlide toward row 0; each column is scanned from row 0 down so upper items
    /// settle first.
    /// </summary>
    private void OnTopSlide()
    {
        if (!IsComplete)
        {
            bool isAdded = false;

            for (int line = 0; line < maxLine; line++)
            {
                for (int i = 0; i < maxLine; i++)
                {
                    if (cells[i, line].row >= 0 && cells[i, line].GetChild() != null)
                    {
                        int safeWhile = 0;
                        Level083Item item = cells[i, line].GetChild();
                        while (item.transform.parent.GetComponent<Level083Cell>().row != 0)
                        {
                            Level083Cell targetCell = cells[item.transform.parent.GetComponent<Level083Cell>().row - 1,
                                item.transform.parent.GetComponent<Level083Cell>().column];

                            if (targetCell.GetChild() != null)
                            {
                                if (targetCell.GetChild().itemType.Equals(item.itemType))
                                {
                                    targetCell.GetChild().ChangeType();
                                    item.ResetType();
                                    break;
                                }
                                else
                                {
                                    break;
                                }
                            }
                            else
                            {
                                item.transform.parent = targetCell.transform;
                                item.transform.localPosition = Vector3.zero;

                                isAdded = true;
                            }

                            safeWhile++;
                            if (safeWhile > maxLine)
                            {
                                Debug.Log("TopSlide - Infinity");
                                break;
                            }
                        }
                    }


                }

            }

            if (isAdded)
            {
                AddedItem();
            }
        }
    }

    /// <summary>
    /// Mirror of OnLeftSlide toward column 3; columns are scanned from 3 down to 0 so items nearest
    /// the right wall move first.
    /// </summary>
    private void OnRightSlide()
    {
        if (!IsComplete)
        {
            bool isAdded = false;

            for (int line = 0; line < maxLine; line++)
            {
                for (int i = maxLine - 1; i >= 0; i--)
                {
                    if (cells[line, i].column < maxLine && cells[line, i].GetChild() != null)
                    {
                        int safeWhile = 0;
                        Level083Item item = cells[line, i].GetChild();
                        while (item.transform.parent.GetComponent<Level083Cell>().column != maxLine - 1)
                        {
                            Level083Cell targetCell = cells[item.transform.parent.GetComponent<Level083Cell>().row,
                                item.transform.parent.GetComponent<Level083Cell>().column + 1];

                            if (targetCell.GetChild() != null)
                            {
                                if (targetCell.GetChild().itemType.Equals(item.itemType))
                                {
                                    targetCell.GetChild().ChangeType();
                                    item.ResetType();
                                    break;
                                }
                                else
                                {
                                    break;
                                }
                            }
                            else
                            {
                                item.transform.parent = targetCell.transform;
                                item.transform.localPosition = Vector3.zero;

                                isAdded = true;
                            }

                            safeWhile++;
                            if (safeWhile > maxLine)
                            {
                                Debug.Log("RightSlide - Infinity");
                                break;
                            }
                        }
                    }
                }

            }

            if (isAdded)
            {
                AddedItem();
            }
        }
    }

    /// <summary>
    /// Walk toward row 3, scanning each column from row 3 up so the lowest items settle first.
    /// </summary>
    private void OnDownSlide()
    {
        if (!IsComplete)
        {
            bool isAdded = false;

            for (int line = 0; line < maxLine; line++)
            {
                for (int i = maxLine - 1; i >= 0; i--)
                {
                    if (cells[i, line].column < maxLine && cells[i, line].GetChild() != null)
                    {
                        int safeWhile = 0;
                        Level083Item item = cells[i, line].GetChild();
                        while (item.transform.parent.GetComponent<Level083Cell>().row != maxLine - 1)
                        {
                            Level083Cell targetCell = cells[item.transform.parent.GetComponent<Level083Cell>().row + 1,
                                item.transform.parent.GetComponent<Level083Cell>().column];

                            if (targetCell.GetChild() != null)
                            {
                                if (targetCell.GetChild().itemType.Equals(item.itemType))
                                {
                                    targetCell.GetChild().ChangeType();
                                    item.ResetType();
                                    break;
                                }
                                else
                                {
                                    break;
                                }
                            }
                            else
                            {
                                item.transform.parent = targetCell.transform;
                                item.transform.localPosition = Vector3.zero;

                                isAdded = true;
                            }
                            safeWhile++;
                            if (safeWhile > maxLine)
                            {
                                Debug.Log("DownSlide - Infinity");
                                break;
                            }
                        }
                    }
                }

            }


            if (isAdded)
            {
                AddedItem();
            }
        }
    }

    /// <summary>
    /// Random.Range(0, 10) yields 0 to 9, so values 0 to 7 (80%) place the popped item as it is and
    /// 8 or 9 (20%) make it second stage. Merged items come back through ResetType as first stage,
    /// so only the 20% branch calls SetType.
    /// </summary>
    public void AddedItem()
    {
        int r = UnityEngine.Random.Range(0, 10);

        if (r < 8)
        {
            Level083Item newObj = itemsOnStack.Pop();
            newObj.transform.parent = GetFreeCell().transform;
            newObj.transform.localPosition = Vector3.zero;
        }
        else
        {
            Level083Item newObj = itemsOnStack.Pop();
            newObj.SetType(Level083ItemType.SECOND_STAGE);
            newObj.transform.parent = GetFreeCell().transform;
            newObj.transform.localPosition = Vector3.zero;
        }
    }

    /// <summary>
    /// Random probing for an empty cell; after 16 extra tries it takes the first empty cell in child
    /// order instead.
    /// </summary>
    private Level083Cell GetFreeCell()
    {
        // FindIndex returns -1 when no cell is empty, so this must only be called while one
        // exists, as AddedItem ensures.
        int r = UnityEngine.Random.Range(0, cells.Length);
        int safeWhile = 0;
        while (cellsOnLine[r].GetChild() != null)
        {
            r = Random.Range(0, cells.Length);

            safeWhile++;
            if(safeWhile > maxLine * maxLine)
            {
                Debug.Log("GetFreeCell - Infinity");
                r = System.Array.FindIndex(cellsOnLine, cell => cell.GetChild() == null);
                break;
            }
        }

        return cellsOnLine[r];
    }

    /// <summary>
    /// Row-major index on the grid width maxLine, e.g. row 3, column 3 gives 15.
    /// </summary>
    private int ConvertMatrixToLine(int row, int col)
    {
        return row * maxLine + col;
    }

    private Level083Cell GetCell(int row, int column)
    {
        return cells[row, column];
    }
}
