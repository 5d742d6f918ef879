/*
 * A tappable ring of points whose pieces rotate one place per tap, after which the controller
 * checks the solution. isCorrect requires neighbouring pieces along points to share a type.
 */
using UnityEngine;

public class Level084Circle : TapBehaviour
{
    public Level084Point[] points;
    public Level084Controller controller;

    public bool isCW;

    bool isActive = false;

    public override void OnTap(Vector2 tapPosition)
    {
        AudioManager.Instance.PlaySound("MenuClick", 1f);
        Rotate();
    }
    
    public bool isCorrect
    {
        get
        {
            bool result = true;
            // Compares each point with the next, not the last with the first; pieces with a null
            // type are skipped. E.g. types [R, R, B] fail at index 1.
            for(int i = 0; i < points.Length - 1; i++)
            {
                if(points[i].transform.childCount > 0 && points[i].transform.GetChild(0).GetComponent<Level084Child>().type != null)
                {
                    if (points[i].transform.GetChild(0).GetComponent<Level084Child>().type != points[i + 1].transform.GetChild(0).GetComponent<Level084Child>().type)
                    {
                        result = false;
                        break;
                    }
                }

            }
            return result;
        }
    }

    private void Rotate()
    {
        if (points.Length > 0)
        {
            if (!isCW)
            {
                // With isCW false each piece moves to the previous point, and the first piece,
                // saved beforehand, wraps to the last.
                Transform firstChild = points[0].transform.GetChild(0);

                for (int i = 0; i < points.Length - 1; i++)
                {
                    points[i+1].Child.SetParent(points[i].transform);
                }

                firstChild.SetParent(points[points.Length - 1].transform);


                // The hierarchy is already rotated here, so Check sees the new state while pieces
                // are still tweening.
                for (int i = 0; i < points.Length; i++)
                {
                    points[i].Move();
                }

                controller.Check();
            }
            else
            {
                // Each piece moves to the next point; points[i] already holds the piece received
                // in the previous step, but SetParent appends it after the original, so Child
                // still returns the original.
                Transform lastChild = points[points.Length - 1].transform.GetChild(0);

                for (int i = 0; i < points.Length - 1; i++)
                {
                    points[i].Child.SetParent(points[i + 1].transform);
                }

                lastChild.SetParent(points[0].transform);

                for(int i = 0; i < points.Length; i++)
                {
                    points[i].Move();
                }

                controller.Check();
            }
        }
    }

    public void Deactivate()
    {
        GetComponent<Collider2D>().enabled = false;
        enabled = false;
    }
}
