/*
 * A grid dot the ruler opens by stopping on it; opening shows the dot and counts it on the ruler.
 */
using UnityEngine;

public class Level081Point : MonoBehaviour
{

    public int x;
    public int y;

    public bool isOpen;

    public Level081Point pLeft;
    public Level081Point pRight;

    public SpriteRenderer lLeft;
    public SpriteRenderer lRight;

    public Level081Ruler ruler;

    private SpriteRenderer pointSprite;

    private void Start()
    {
        pointSprite = GetComponent<SpriteRenderer>();
    }

    public void OpenPont()
    {
        isOpen = true;
        pointSprite.enabled = true;

        // pLeft and pRight must be assigned; a line toward a neighbour appears only if that
        // neighbour opened earlier.
        if (pLeft.isOpen)
        {
            lLeft.enabled = true;
        }

        if (pRight.isOpen)
        {
            lRight.enabled = true;
        }

        ruler.AddPoint();
    }

}
