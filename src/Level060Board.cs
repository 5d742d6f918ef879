/*
 * Tracks a one-stroke line drawing. Each point reported by a press, or by the pointer entering it,
 * is paired with the previous point. A line the two share is shown and removed from both points'
 * lists, so it can't be drawn twice. A move with no shared line leaves isGame false, and later
 * moves are ignored until RefreshLevel restores the count and every point's lines. When
 * currlinesCount reaches zero the points are switched off. A second later the board tells the
 * controller to remove a door and hides itself.
 */
using System.Collections.Generic;
using UnityEngine;

public class Level060Board : MonoBehaviour
{
    public Level060Controller controller;
    public Level060Point[] points;
    public int linesCount;
    public bool isComplete = false;

    public int currlinesCount;
    Level060Point currPoint;
    bool isGame;
    SpriteRenderer line;

    private void Start ()
    {
        currlinesCount = linesCount;
        isGame = true;
    }

    public void SetCurrentPoint (Level060Point p)
    {
        if (currPoint != null && currPoint != p && isGame)
        {
            // isGame is set true again only inside the match below, so it records whether this
            // move drew a line.
            isGame = false;
            for (int i = 0; i < currPoint.currLines.Count; i++)
            {
                for (int j = 0; j < p.currLines.Count; j++)
                {
                    if (currPoint.currLines[i] == p.currLines[j])
                    {
                        AudioManager.Instance.PlaySound("Tap");
                        line = p.currLines[j];
                        line.enabled = true;
                        currlinesCount--;
                        isGame = true;
                    }
                }
            }

            if (line != null)
            {
                p.currLines.Remove(line);
                currPoint.currLines.Remove(line);
            }
        }

        if (currlinesCount == 0)
        {
            Victory();
        }

        currPoint = p;
    }

    public void RefreshLevel ()
    {
        currlinesCount = linesCount;
        currPoint = null;
        isGame = true;
        for (int i = 0; i < points.Length; i++)
        {
            points[i].RefreshLines();
        }
    }

    void Victory ()
    {
        isComplete = true;
        for (int i = 0; i < points.Length; i++)
        {
            points[i].Deactivate();
        }
        AudioManager.Instance.PlaySound("Magic");
        Invoke("Complete", 1f);
    }

    void Complete ()
    {
        AudioManager.Instance.PlaySound("IceBreak");
        controller.DeleteDoor();
        gameObject.SetActive(false);
        enabled = false;
    }
}
