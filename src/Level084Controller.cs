/*
 * Owns the letter puzzle board: tapping the board closes it and re-arms the button, while Check
 * runs after each circle rotation. When all points and the circles from index 1 on are correct,
 * every circle, child and point is deactivated, and 1.5 seconds later the board hides, the doors
 * fade in and the level completes.
 */
using UnityEngine;
using DG.Tweening;

public class Level084Controller : TapBehaviour
{
    public Level084Button button;
    public Level084Child[] childs;
    public Level084Point[] points;
    public Level084Circle[] circles;

    public LocationController controller;

    public SpriteRenderer openedDoors;

    public Collider2D boardCollider;

    public override void OnTap(Vector2 tapPosition)
    {
        gameObject.SetActive(false);
        button.ActivateCollider();
        AudioManager.Instance.PlaySound("Tap", 1f);
    }

    public void Check()
    {
        for(int i = 0; i < points.Length; i++)
        {
            if (!points[i].isCorrect)
            {
                // Any point with a wrong letter or no piece leaves the puzzle open.
                return;
            }
        }

        for(int i = 1; i < circles.Length; i++)
        {
            if (!circles[i].isCorrect)
            {
                return;
            }
        }

        for (int i = 0; i < circles.Length; i++)
        {
            circles[i].Deactivate();
        }

        for(int i = 0; i < childs.Length; i++)
        {
            childs[i].Deactivate();
        }

        for(int i = 0; i < points.Length; i++)
        {
            points[i].Deactivate();
        }

        AudioManager.Instance.PlaySound("Magic", 1f);
        // The board collider goes off so the board cannot be tapped shut during the 1.5 second
        // delay.
        boardCollider.enabled = false;
        Invoke("Complete", 1.5f);
    }

    private void Complete()
    {
        gameObject.SetActive(false);
        button.Deactivate();

        AudioManager.Instance.PlaySound("Unlock", 1f);

        openedDoors.DOFade(1, 0.5f).OnComplete(() => controller.CompleteLevel(true));

        enabled = false;
    }


    private void OnKeyUse()
    {
        AudioManager.Instance.PlaySound("Unlock", 1f);

        openedDoors.DOFade(1, 0.5f).OnComplete(() =>
        {
            controller.CompleteLevel(true);
            enabled = false;
        });
    }
}
