/*
 * Runs a line-drawing puzzle in which the player drags a stroke from a start point through other
 * points. Each point keeps an activeLines list of lines it has not yet used. AddPoint draws the
 * line that the current point and the next point share, and removes it from both lists so it
 * cannot be drawn twice. Any illegal step clears every point, line and cell through ResetBoard.
 * Entering a finish point calls CheckVictory, which wins only when every cell holds exactly its
 * needed line count. Victory then locks all input, and after 1.5 s Complete fades in the doors and
 * completes the level.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class Level094Board : TapBehaviour
{
    public Level094Point[] points;
    public Level094Line[] lines;
    public Level094Cell[] cells;
    public Level094Button button;
    /// <summary>
    /// The last point reached in the current stroke. Null means no stroke is in progress, and
    /// AddPoint then does nothing.
    /// </summary>
    public Level094Point currPoint;
    public LocationController controller;
    public SpriteRenderer doors;
    public SpriteRenderer redLight;
    public SpriteRenderer finishLight;
    public Level094Barrel barrel;
    public Level094Switch swithBtn;

    private Collider2D boardCollider;
    private Level094Line currLine;

    public bool isActive { get; set; } = false;
    public bool isComplete { get; set; } = false;

    private void Start()
    {
        boardCollider = GetComponent<Collider2D>();
    }

    /// <summary>
    /// Tapping the open board closes it and gives input back to the button, the barrel and the
    /// switch. The switch only takes it back if its own isActive flag is set.
    /// </summary>
    public override void OnTap(Vector2 tapPosition)
    {
        gameObject.SetActive(false);
        button.ActivateCollider();
        AudioManager.Instance.PlaySound("Tap");
        barrel.ActivateCollider(true);
        swithBtn.ActivateCollider(true);
    }

    public void SetCurrPoint(Level094Point point)
    {
        currPoint = point;
    }

    /// <summary>
    /// Example: currPoint A has active lines [L1, L2] and point B has [L2, L3]. L2 is found,
    /// removed from both lists and lit, and B becomes current. Going back from B to A then finds no
    /// shared line and resets the board.
    /// </summary>
    public void AddPoint(Level094Point point)
    {
        if (currPoint != null && currPoint != point)
        {
            for(int i = 0; i < currPoint.activeLines.Count; i++)
            {
                for(int j = 0; j < point.activeLines.Count; j++)
                {
                    if (currPoint.activeLines[i] == point.activeLines[j])
                    {
                        currLine = currPoint.activeLines[i];
                        // Removing the line from both lists means it can be drawn only once per
                        // stroke.
                        currPoint.activeLines.Remove(currPoint.activeLines[i]);
                        point.activeLines.Remove(point.activeLines[j]);
                        currPoint = point;
                        currLine.Activate();
                        // Returning here also keeps the loops from running on over lists that were
                        // just shortened.
                        return;
                    }
                }
            }
            // No shared unused line means the move is illegal, so the whole stroke is discarded.
            ResetBoard();
        }
    } 

    /// <summary>
    /// Cells that go over their count have already reset the board, so this only checks for exact
    /// counts. An empty cells array passes at once.
    /// </summary>
    public void CheckVictory()
    {
        for(int i = 0; i < cells.Length; i++)
        {
            if (!cells[i].isActivated)
                return;
        }
        Victory();
    }

    public void ResetBoard()
    {
        currPoint = null;
        for (int i = 0; i < points.Length; i++)
            points[i].ResetPoint();
        for (int i = 0; i < lines.Length; i++)
            lines[i].ResetLine();
        for (int i = 0; i < cells.Length; i++)
            cells[i].ResetCell();
    }

    private void Victory()
    {
        finishLight.DOFade(1f, 0.3f);
        // Turning off the board collider keeps a tap from closing the board during the 1.5 s
        // delay.
        boardCollider.enabled = false;
        for (int i = 0; i < points.Length; i++)
            points[i].Deactivate();
        for (int i = 0; i < lines.Length; i++)
            lines[i].enabled = false;
        for (int i = 0; i < cells.Length; i++)
            cells[i].enabled = false;
        button.Deactivate();
        // Complete is invoked by name, so renaming the method breaks the delay without a compile
        // error.
        Invoke("Complete", 1.5f);
        redLight.gameObject.SetActive(false);
        AudioManager.Instance.PlaySound("Magic");
    }

    private void Complete()
    {
        gameObject.SetActive(false);
        doors.DOFade(1f, 0.5f).OnComplete(() =>
        {
            controller.CompleteLevel(true);
        });
        AudioManager.Instance.PlaySound("Unlock");
        enabled = false;
    }
}
