/*
 * The board for the letter-tile puzzle. Tapping the board hides it and enables the button again.
 * Each line rotation calls Check. When every point reports a correct tile, all lines, tiles and
 * points are deactivated and the board collider turns off. 1.5 seconds later, Complete hides the
 * board, retires the button, fades in the doors and completes the level.
 */
using DG.Tweening;
using UnityEngine;

public class Level093Controller : TapBehaviour
{
    public Level093Button button;
    
    public Level093Child[] childs;
    public Level093Point[] points;

    public Level093Line[] lines;
    public LocationController controller;

    public SpriteRenderer openedDoors;

    public Collider2D boardCollider;
    

    public override void OnTap(Vector2 tapPosition)
    {
        gameObject.SetActive(false);
        button.ActivateCollider();
        AudioManager.Instance.PlaySound("Tap");
    }

    public void Check(){
        for (int i = 0; i < points.Length; i++)
        {
            if(!points[i].isCorrect)
                return;
        }
        
        for (int i = 0; i < lines.Length; i++)
        {
            lines[i].Deactivate();
        }

        for (int i = 0; i < childs.Length; i++)
        {
            childs[i].Deactivate();
        }

        for (int i = 0; i < points.Length; i++)
        {
            points[i].Deactivate();
        }

        AudioManager.Instance.PlaySound("Magic");
        boardCollider.enabled = false;
        Invoke("Complete", 1.5f);
    }

    void Complete() {
        gameObject.SetActive(false);
        button.Deactivate();
        AudioManager.Instance.PlaySound("Unlock");
        openedDoors.DOFade(1f, 0.5f).OnComplete(() => { 
            controller.CompleteLevel(true);
        });
        enabled = false;
    }
}
