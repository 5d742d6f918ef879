/*
 * A slot holding one piece as its first child; it is correct with a piece whose letter matches
 * correctLetter or is null, and never when empty.
 */
using DG.Tweening;
using UnityEngine;

public class Level084Point: MonoBehaviour
{

    public string correctLetter;

    public bool isCorrect
    {
        get
        {
            if(transform.childCount > 0)
            {
                if (transform.GetChild(0).GetComponent<Level084Child>().letter != null)
                {
                    return transform.GetChild(0).GetComponent<Level084Child>().letter == correctLetter;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }
    }

    public Transform Child
    {
        get
        {
            if (transform.childCount > 0)
            {
                return transform.GetChild(0);
            }
            else
            {
                return null;
            }
        }
    }

    /// <summary>
    /// Tweens the piece's world position to this slot over 0.3 seconds; needs a child, since Child
    /// returns null when the slot is empty.
    /// </summary>
    public void Move()
    {
        Child.transform.DOMove(transform.position, 0.3f);
    }

    public void Deactivate()
    {
        enabled = false;
    }
}
