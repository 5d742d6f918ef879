/*
 * A node of the line puzzle that passes pointer events to the board. Pressing a start point, or
 * entering one while no stroke is in progress, starts a stroke. Entering any other point asks the
 * board to draw a line to it, and entering a finish point also checks for victory. Releasing the
 * pointer over any point resets the whole board.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level094Point : MonoBehaviour, IPointerDownHandler, IPointerEnterHandler, IPointerUpHandler
{
    public bool isStartPoint;
    public bool isFinishPoint;
    public Level094Board controller;
    public List<Level094Line> connectedLines;
    public List<Level094Line> activeLines;

    private Collider2D pointCollider;

    void Start()
    {
        pointCollider = GetComponent<Collider2D>();
        // Fills activeLines from connectedLines so that every connected line can be drawn once.
        ResetPoint();
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (isStartPoint)
        {
            controller.SetCurrPoint(this);
        }
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        if (isStartPoint && controller.currPoint == null)
        {
            controller.SetCurrPoint(this);
        }
        else
        {
            controller.AddPoint(this);
        }
        if (isFinishPoint)
            controller.CheckVictory();
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        controller.ResetBoard();
    }

    public void ResetPoint()
    {
        activeLines.Clear();
        activeLines.AddRange(connectedLines);
    }

    public void Deactivate()
    {
        pointCollider.enabled = false;
        enabled = false;
    }

}
