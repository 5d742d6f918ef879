/*
 * Holds the grid state that every cell reads and changes: the current drag cell and coin type, the
 * cells not yet in a finished pair, and the list of finished lines. AddCell draws coloured joins
 * as a path grows. AddPair moves the path's cells into a new line and counts pairs, and the fifth
 * pair finishes the puzzle. RemovePair returns a line's cells to the active set. ResetBoard clears
 * every active cell and the drag state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;

public class Level089Controller : MonoBehaviour
{
    /// <summary>
    /// Zero means no path is being drawn, or the current path has just been paired.
    /// </summary>
    public int currCoinType;
    public Collider2D key;
    public GameObject cover;
    #region Cells

    public Level089Cell currCell;
    /// <summary>
    /// The cell the path came from; AddCell reads its neighbour links to choose which segments to
    /// light.
    /// </summary>
    public Level089Cell previousCell;
    public Level089Cell[] cells;
    /// <summary>
    /// Cells not in any finished pair. It is not created in this class, so it must already be
    /// filled before the cells use it.
    /// </summary>
    public List<Level089Cell> activeCells;
    /// <summary>
    /// Each entry holds the cells of one finished pair, so that pair can be undone as a unit.
    /// </summary>
    public List<List<Level089Cell>> lines;

    #endregion
    
    /// <summary>
    /// The number of finished pairs; AddPair and RemovePair keep it in step with lines.
    /// </summary>
    private int coinPairs = 0;

    private void Start()
    {
        lines = new List<List<Level089Cell>>();
    }

    public void AddCell(Level089Cell cell)
    {
        AudioManager.Instance.PlaySound("Tap");
        // previousCell is dereferenced right away, so this needs currCell to be set already. The
        // cells check this before calling.
        previousCell = currCell;
        currCell = cell;
        var color = GetCurrentColor();

        // Both halves of the join light in the same colour. Moving up, for example, lights the
        // previous cell's upLine and the new cell's bottomLine.
        if (previousCell.upCell != null && currCell == previousCell.upCell)
        {
            previousCell.upLine.enabled = true;
            previousCell.upLine.color = color;
            currCell.bottomLine.enabled = true;
            currCell.bottomLine.color = color;
        }

        if (previousCell.bottomCell != null && currCell == previousCell.bottomCell)
        {
            previousCell.bottomLine.enabled = true;
            previousCell.bottomLine.color = color;
            currCell.upLine.enabled = true;
            currCell.upLine.color = color;
        }

        if (previousCell.leftCell != null && currCell == previousCell.leftCell)
        {
            previousCell.leftLine.enabled = true;
            previousCell.leftLine.color = color;
            currCell.rightLine.enabled = true;
            currCell.rightLine.color = color;
        }

        if (previousCell.rightCell != null && currCell == previousCell.rightCell)
        {
            previousCell.rightLine.enabled = true;
            previousCell.rightLine.color = color;
            currCell.leftLine.enabled = true;
            currCell.leftLine.color = color;
        }
    }

    public Color32 GetCurrentColor()
    {
        // Coin types 1 to 5 each have their own colour; any other value falls back to the type 1
        // colour.
        switch (currCoinType)
        {
            case 1: return new Color32(255, 255, 0, 255);
            case 2: return new Color32(193, 177, 85, 255);
            case 3: return new Color32(165,35, 0, 255);
            case 4: return new Color32(218, 59, 24, 255);
            case 5: return new Color32(232, 172, 56, 255);

            default: return new Color32(255, 255, 0, 255);
        }
    }

    public void AddPair()
    {
        coinPairs++;
        // The fifth pair disables every cell and schedules Complete 1.5 s later. That pair is
        // still recorded below.
        if (coinPairs == 5)
        {
            for (int i = 0; i < cells.Length; i++)
            {
                cells[i].Deactivate();
            }

            Invoke(nameof(Complete), 1.5f);
        }
        
        List<Level089Cell> pairCells = new List<Level089Cell>();
        for (int i = 0; i < cells.Length; i++)
        {
            // ResetBoard clears busy on active cells between attempts, so the active busy cells
            // are the path just finished. They move from activeCells into a new line.
            if (activeCells.Contains(cells[i]) && cells[i].isBusy)
            {
                pairCells.Add(cells[i]);
                activeCells.Remove(cells[i]);
            }
        }
        lines.Add(pairCells);
    }

    public void RemovePair(Level089Cell cell)
    {
        // Example: with three lines, pressing a cell of the second line drops the count to 2,
        // returns that line's cells to activeCells and removes the line. ResetBoard then clears
        // their segments and busy flags.
        coinPairs--;
        int linesIndex = 0;
        for (int i = 0; i < lines.Count; i++)
        {
            if (lines[i].Contains(cell))
            {
                linesIndex = i;
                activeCells.AddRange(lines[i]);
            }
        }

        lines.Remove(lines[linesIndex]);
        ResetBoard();
    }

    public void ResetBoard()
    {
        // Only active cells are cleared, so finished lines keep their drawn segments and busy
        // flags.
        for (int i = 0; i < activeCells.Count; i++)
        {
            activeCells[i].ResetCell();
        }

        currCoinType = 0;
        currCell = null;
        previousCell = null;
    }

    /// <summary>
    /// Hides the cover and the puzzle, then enables the key's collider so the key can be picked up.
    /// </summary>
    private void Complete()
    {
        cover.SetActive(false);
        gameObject.SetActive(false);
        key.enabled = true;
        enabled = false;
    }
}
