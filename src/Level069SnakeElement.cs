/*
 * Forms a snake as a chain of segments linked from the head through nextElement. Calling DoStep on
 * the head computes its next cell on a 6x6 grid that wraps at the edges, then moves and turns the
 * segment. Before committing its own move, each segment hands its old cell and direction to the
 * next segment as that segment's target, then recurses into it. In this way every segment steps
 * into the cell its predecessor just left, and the last one shows the tail sprite.
 */
using UnityEngine;

public class Level069SnakeElement : MonoBehaviour
{
    public Sprite body, tail;
    public Level069SnakeElement nextElement;
    public bool isHead;
    /// <summary>
    /// pos is the cell the segment occupied before the step. nextPos is the cell it moves to on
    /// this step.
    /// </summary>
    public int posX, posY, nextPosX, nextPosY;
    public Direction direction, nextDirection;
    private SpriteRenderer elementSprite;
    /// <summary>
    /// World-space distance between neighbouring cells in local coordinates. For example, cell 4
    /// sits at 3.0.
    /// </summary>
    private float fieldStep = 0.75f;

    private void OnEnable()
    {
        elementSprite = GetComponent<SpriteRenderer>();
    }

    public void DoStep()
    {
        // The head picks its own target, and later segments already received theirs from the
        // previous segment. The last segment gets the tail sprite and all others the body sprite.
        if (isHead) HeadNextPos();
        else if (nextElement != null) elementSprite.sprite = body;
        else SetTail();
        Rotate();
        transform.localPosition = new Vector3(nextPosX * fieldStep, nextPosY * fieldStep, -0.01f);
        if (nextElement != null)
        {
            // Passes the position from before this step, which is why posX and posY are updated
            // only after the recursive call.
            nextElement.nextDirection = direction;
            nextElement.nextPosX = posX;
            nextElement.nextPosY = posY;
            nextElement.DoStep();
        }
        posX = nextPosX;
        posY = nextPosY;
        direction = nextDirection;
    }

    public void SetTail()
    {
        elementSprite.sprite = tail;
    }

    /// <summary>
    /// Moves one cell in nextDirection and wraps from 5 to 0 and from 0 to 5. Example: posX 5
    /// moving RIGHT gives nextPosX 0.
    /// </summary>
    public void HeadNextPos()
    {
        switch (nextDirection)
        {
            case Direction.UP:
                nextPosY = posY == 5 ? 0 : posY + 1;
                nextPosX = posX;
                break;
            case Direction.DOWN:
                nextPosY = posY == 0 ? 5 : posY - 1;
                nextPosX = posX;
                break;
            case Direction.LEFT:
                nextPosX = posX == 0 ? 5 : posX - 1;
                nextPosY = posY;
                break;
            case Direction.RIGHT:
                nextPosX = posX == 5 ? 0 : posX + 1;
                nextPosY = posY;
                break;
        }
    }

    /// <summary>
    /// UP and DOWN turn by -90 and 90 degrees. LEFT keeps the default orientation, and RIGHT flips
    /// the x scale instead of rotating. Each case resets the scale, so a flip never carries over.
    /// </summary>
    public void Rotate()
    {
        switch (nextDirection)
        {
            case Direction.UP:
                transform.eulerAngles = new Vector3(0, 0, -90);
                transform.localScale = new Vector3(1, 1, 1);
                break;
            case Direction.DOWN:
                transform.eulerAngles = new Vector3(0, 0, 90);
                transform.localScale = new Vector3(1, 1, 1);
                break;
            case Direction.LEFT:
                transform.eulerAngles = new Vector3(0, 0, 0);
                transform.localScale = new Vector3(1, 1, 1);
                break;
            case Direction.RIGHT:
                transform.eulerAngles = new Vector3(0, 0, 0);
                transform.localScale = new Vector3(-1, 1, 1);
                break;
        }
    }
}
