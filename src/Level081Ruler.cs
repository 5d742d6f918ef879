/*
 * Slides move a ruler over a 22 by 24 grid of steps, and each stop opens any closed point at the
 * same coordinates; the ninth opened point ends the puzzle. Move and CheckPoint feed
 * Level081Point.OpenPont, which calls AddPoint. After a 1.5 second pause, Complete hides the
 * board, fades the doors in and completes the level.
 */
using DG.Tweening;
using UnityEngine;

public class Level081Ruler : MonoBehaviour
{
    public float xStep;
    public float yStep;

    public int x;
    public int y;

    public Level081Point[] points;

    public Collider2D rulerCollider;

    public SpriteRenderer star;
    public SpriteRenderer doors;

    public GameObject board;
    public LocationController controller;

    private int pointsFound = 0;

    private SlideBehaviours behaviour;
    private bool isActive = true;

    private void Start()
    {
        behaviour = GetComponent<SlideBehaviours>();

        behaviour.onDownSlide.AddAction(MoveDown);
        behaviour.onTopSlide.AddAction(MoveUp);
        behaviour.onLeftSlide.AddAction(MoveLeft);
        behaviour.onRightSlide.AddAction(MoveRight);
    }

    private void MoveRight()
    {
        // x stays within 0..21 and y within 0..23; a slide past an edge does nothing, not even the
        // sound.
        if(x < 21)
        {
            x++;
            Move();
        }
    }

    private void MoveLeft()
    {
        if (x > 0)
        {
            x--;
            Move();
        }
    }

    private void MoveUp()
    {
        if (y < 23)
        {
            y++;
            Move();
        }
    }

    private void MoveDown()
    {
        if (y > 0)
        {
            y--;
            Move();
        }
    }

    public void AddPoint()
    {
        pointsFound++;

        if(pointsFound == 9)
        {
            isActive = false;

            star.enabled = true;
            Invoke("Complete", 1.5f);
        }
    }

    private void Complete()
    {
        board.SetActive(false);

        AudioManager.Instance.PlaySound("Unlock", 1f);

        doors.DOFade(1, 0.5f).OnComplete(() => controller.CompleteLevel(true));

        enabled = false;
    }

    private void Move()
    {
        // The collider is off while the 0.1 second tween runs, so no new slide starts mid-move.
        // Example: x = 4 with xStep 0.5 targets local x 2.
        rulerCollider.enabled = false;

        transform.DOLocalMove(new Vector3(x * xStep, y * yStep, -0.01f), 0.1f).OnComplete(() =>
        {
            if (isActive)
            {
                rulerCollider.enabled = true;
            }
        });

        AudioManager.Instance.PlaySound("Tap", 1f);

        CheckPoint();
    }

    private void CheckPoint()
    {
        for (int i = 0; i < points.Length; i++)
        {
            if (!points[i].isOpen && points[i].x == x && points[i].y == y)
            {
                points[i].OpenPont();

                AudioManager.Instance.PlaySound("Magic", 1f);
            }
        }
    }
}
