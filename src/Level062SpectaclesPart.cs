/*
 * One draggable lens. It sits at z -0.08 while dragged and returns to -0.07 when dropped. Each
 * drag step searches its own figures for one under the lens. A hit fades that figure in and makes
 * it currFigure. If the other lens holds a figure of the same name, the banner is told to
 * highlight it.
 */
using System;
using UnityEngine;
using DG.Tweening;

public class Level062SpectaclesPart : MonoBehaviour
{
    public SpriteRenderer[] figures;
    public Level062SpectaclesPart otherGlass;
    public string currFigure { get; private set; }
    public Level062Banner banner;

    FreeDragBehaviours behaviour;
    Collider2D partCollider;

    void Start ()
    {
        behaviour = GetComponent<FreeDragBehaviours>();
        behaviour.onDrag.AddAction(Search);
        behaviour.onBeginDrag.AddAction(() =>
        {
            ChangeZ(true);
        });
        behaviour.onEndDrag.AddAction(() => 
        {
            ChangeZ(false);
        });

        partCollider = GetComponent<Collider2D>();
    }

    /// <summary>
    /// A hit needs both x and y within 0.175 of the lens. Example: lens at (0, 0) and figure at
    /// (0.1, -0.15) is a hit, while (0.2, 0) fails on x. Figures checked before a hit are faded
    /// out, and a miss on every figure leaves currFigure null.
    /// </summary>
    void Search ()
    {
        for (int i = 0; i < figures.Length; i++)
        {
            Vector3 pos = figures[i].transform.position;
            if ((Math.Abs(pos.x - transform.position.x) < 0.175f))
            {
                if ((Math.Abs(pos.y - transform.position.y) < 0.175f))
                {
                    figures[i].DOFade(1.0f, 0.25f);
                    currFigure = figures[i].transform.name;
                    if (otherGlass.currFigure == currFigure)
                        banner.Highlight(currFigure);
                    break;
                }
            }
            figures[i].DOFade(0, 0.5f);
            currFigure = null;
        }
    }

    void ChangeZ (bool isUp)
    {
        Vector3 pos = transform.position;

        if (isUp)
            transform.position = new Vector3(pos.x, pos.y, -0.08f);
        else
            transform.position = new Vector3(pos.x, pos.y, -0.07f);
    }

    public void DeactivateCollider ()
    {
        partCollider.enabled = false;
    }

    public void Deactivate()
    {
        for (int i = 0; i < figures.Length; i++)
        {
            figures[i].enabled = false;
        }

        gameObject.SetActive(false);
        enabled = false;
    }
}
