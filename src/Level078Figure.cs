/*
 * A sliding figure that moves over a grid of Level078Place nodes. Each of the four slide
 * directions moves it to the matching neighbour, but only if that neighbour exists and is not
 * busy. The busy flags of both places are updated at once, then the figure tweens to the new place
 * over 0.3 seconds. Its collider stays off during the move, and CheckHome then either reports
 * arrival at home or turns the collider back on.
 */
using UnityEngine;
using DG.Tweening;

public class Level078Figure : MonoBehaviour
{
    /// <summary>
    /// Must be assigned before any slide, because every slide reads its neighbours.
    /// </summary>
    public Level078Place currPlace;
    public Level078Place homePlace;
    public Level078Controller controller;

    private Collider2D figureCollider;
    private SlideBehaviours behaviour;

    void Start()
    {
        figureCollider = GetComponent<Collider2D>();
        behaviour = GetComponent<SlideBehaviours>();
        behaviour.onDownSlide.AddAction(SlideDown);
        behaviour.onTopSlide.AddAction(SlideUp);
        behaviour.onLeftSlide.AddAction(SlideLeft);
        behaviour.onRightSlide.AddAction(SlideRight);
    }

    void SlideRight()
    {
        // The target is marked busy before the tween starts, so another figure cannot move into it
        // while this one is still travelling.
        if (currPlace.rightPlace != null && !currPlace.rightPlace.isBusy)
        {
            figureCollider.enabled = false;
            AudioManager.Instance.PlaySound("Tap");
            // The old place is freed in the same step, so a figure always holds exactly one place
            // while moving.
            currPlace.isBusy = false;
            currPlace = currPlace.rightPlace;
            currPlace.isBusy = true;
            transform.DOMove(currPlace.transform.position, 0.3f).OnComplete(CheckHome);
        }
    }

    void SlideLeft()
    {
        if (currPlace.leftPlace != null && !currPlace.leftPlace.isBusy)
        {
            figureCollider.enabled = false;
            AudioManager.Instance.PlaySound("Tap");
            currPlace.isBusy = false;
            currPlace = currPlace.leftPlace;
            currPlace.isBusy = true;
            transform.DOMove(currPlace.transform.position, 0.3f).OnComplete(CheckHome);
        }
    }

    void SlideUp()
    {
        if (currPlace.upPlace != null && !currPlace.upPlace.isBusy)
        {
            figureCollider.enabled = false;
            AudioManager.Instance.PlaySound("Tap");
            currPlace.isBusy = false;
            currPlace = currPlace.upPlace;
            currPlace.isBusy = true;
            transform.DOMove(currPlace.transform.position, 0.3f).OnComplete(CheckHome);
        }
    }

    void SlideDown()
    {
        if (currPlace.downPlace != null && !currPlace.downPlace.isBusy)
        {
            figureCollider.enabled = false;
            AudioManager.Instance.PlaySound("Tap");
            currPlace.isBusy = false;
            currPlace = currPlace.downPlace;
            currPlace.isBusy = true;
            transform.DOMove(currPlace.transform.position, 0.3f).OnComplete(CheckHome);
        }
    }

    /// <summary>
    /// Runs when the move tween ends. A figure that reaches home keeps its collider off, so it is
    /// locked there for good; the level is won only when the controller finds every figure home.
    /// </summary>
    void CheckHome()
    {
        if(currPlace == homePlace)
        {
            AudioManager.Instance.PlaySound("Magic");
            controller.CheckVictory();
        }
        else
        {
            figureCollider.enabled = true;
        }
    }
}
