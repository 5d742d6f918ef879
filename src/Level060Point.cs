/*
 * A point of the drawing board. Pressing it, or dragging the pointer onto it, reports it to the
 * board. Releasing a press that began on a point wipes all drawn lines unless the board is already
 * solved. currLines starts as a copy of lines with every line hidden, and loses each line once it
 * is drawn.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level060Point : MonoBehaviour, IPointerDownHandler, IPointerEnterHandler, IPointerUpHandler
{
    public Level060Board board;
    public SpriteRenderer[] lines;
    public List<SpriteRenderer> currLines;
    Collider2D pointCollider;

    void Start ()
    {
        pointCollider = GetComponent<Collider2D>();
        RefreshLines();
    }

    public void OnPointerDown (PointerEventData eventData)
    {
        board.SetCurrentPoint(this);
    }

    public void OnPointerUp (PointerEventData eventData)
    {
        if (!board.isComplete)
            board.RefreshLevel();
    }

    public void OnPointerEnter (PointerEventData eventData)
    {
        board.SetCurrentPoint(this);
    }

    public void Deactivate()
    {
        pointCollider.enabled = false;
        enabled = false;
    }

    public void RefreshLines ()
    {
        currLines.Clear();
        for (int i = 0; i < lines.Length; i++)
        {
            lines[i].enabled = false;
            currLines.Add(lines[i]);
        }
    }
}
