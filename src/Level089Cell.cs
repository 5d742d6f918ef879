/*
 * Handles one cell of a coin-linking grid. Pressing an unpaired coin cell starts a path. Entering
 * a neighbour of the path's current cell extends the path. Reaching a coin of the same type
 * completes a pair. The controller holds the shared drag state. Pressing any cell of a finished
 * pair undoes that pair. Entering an occupied cell, reaching a different coin, or releasing the
 * pointer clears the unfinished path.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Serialization;

public class Level089Cell : MonoBehaviour, IPointerDownHandler, IPointerEnterHandler, IPointerUpHandler
{
    /// <summary>
    /// Greater than zero means the cell holds a coin of that type; zero or less marks an empty path
    /// cell.
    /// </summary>
    public int coinType;
    /// <summary>
    /// True while the cell is on the path being drawn or on a finished pair. ResetCell clears it
    /// only for cells still in activeCells.
    /// </summary>
    public bool isBusy;
    public Level089Cell leftCell;
    public Level089Cell rightCell;
    public Level089Cell upCell;
    public Level089Cell bottomCell;
    public SpriteRenderer leftLine;
    public SpriteRenderer rightLine;
    public SpriteRenderer upLine;
    public SpriteRenderer bottomLine;
    public SpriteRenderer lightPoint;
    public Level089Controller controller;

    private Collider2D cellCollider;
    
    private void Start()
    {
        cellCollider = GetComponent<Collider2D>();
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        // A path can start only on a coin cell that is not yet in a finished pair. AddPair removes
        // paired cells from activeCells.
        if (coinType > 0 && controller.activeCells.Contains(this))
        {
            controller.currCell = this;
            controller.currCoinType = coinType;
            lightPoint.enabled = true;
            isBusy = true;
        }

        // A cell outside activeCells belongs to a finished line, so pressing it breaks that whole
        // line.
        if (!controller.activeCells.Contains(this))
        {
            controller.RemovePair(this);
        }
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        // Nothing happens unless a drag is under way. After a match, CheckPair sets currCoinType
        // to 0, which stops further extension.
        if (controller.currCoinType <= 0 || controller.currCell == null) return;
        
        // The four direction blocks are alike. The cell joins the path only if it is the matching
        // neighbour of the current cell, so diagonal or distant entries are ignored.
        if (controller.currCell != null && controller.currCell.leftCell != null &&
            controller.currCell.leftCell == this)
        {
            // An occupied neighbour is either part of this path, including the starting coin, or a
            // finished line. Either case discards the unfinished path.
            if (isBusy)
            {
                AudioManager.Instance.PlaySound("Error");
                controller.ResetBoard();
            }
            else
            {
                // AddCell makes this cell the current one, so the later direction checks compare
                // against this cell and do not fire again.
                controller.AddCell(this);
                isBusy = true;
                CheckPair();
            }
        }

        if (controller.currCell != null && controller.currCell.rightCell != null &&
            controller.currCell.rightCell == this)
        {
            if (isBusy)
            {
                AudioManager.Instance.PlaySound("Error");
                controller.ResetBoard();
            }
            else
            {
                controller.AddCell(this);
                isBusy = true;
                CheckPair();
            }
        }

        if (controller.currCell != null && controller.currCell.upCell != null &&
            controller.currCell.upCell == this)
        {
            if (isBusy)
            {
                AudioManager.Instance.PlaySound("Error");
                controller.ResetBoard();
            }
            else
            {
                controller.AddCell(this);
                isBusy = true;
                CheckPair();
            }
        }

        if (controller.currCell != null && controller.currCell.bottomCell != null &&
            controller.currCell.bottomCell == this)
        {
            if (isBusy)
            {
                AudioManager.Instance.PlaySound("Error");
                controller.ResetBoard();
            }
            else
            {
                controller.AddCell(this);
                isBusy = true;
                CheckPair();
            }
        }

    }

    /// <summary>
    /// Only a coin cell can end a path; empty cells return at once.
    /// </summary>
    private void CheckPair()
    {
        if (coinType <= 0) return;
        
        // Example: a path started on a type 2 coin pairs with another type 2 coin. Reaching a type
        // 3 coin plays an error and resets.
        if (coinType == controller.currCoinType)
        {
            AudioManager.Instance.PlaySound("Magic");
            lightPoint.enabled = true;
            controller.currCoinType = 0;
            controller.AddPair();
        }
        else
        {
            AudioManager.Instance.PlaySound("Error");
            controller.ResetBoard();
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        // ResetBoard touches only active cells, so a release clears the unfinished path while
        // finished pairs stay drawn.
        controller.ResetBoard();
    }

    public void Deactivate()
    {
        cellCollider.enabled = false;
        enabled = false;
    }
    
    public void ResetCell()
    {
        isBusy = false;
        leftLine.enabled = false;
        rightLine.enabled = false;
        upLine.enabled = false;
        bottomLine.enabled = false;
        // lightPoint is null-checked here, so a cell can be reset even if it has no light point
        // assigned.
        if (lightPoint != null) lightPoint.enabled = false;
    }
}
