/*
 * A board slot whose first child is its letter tile.
 */
using DG.Tweening;
using UnityEngine;

public class Level057Point : MonoBehaviour
{
	public string correctLetter;

	/// <summary>
	/// An empty slot counts as wrong. A tile whose letter is null counts as right whatever
	/// correctLetter is.
	/// </summary>
	public bool isCorrect
	{
		get
		{
			if(transform.childCount > 0)
			{
				if(transform.GetChild(0).GetComponent<Level057Child>().letter != null)
				{
					return transform.GetChild(0).GetComponent<Level057Child>().letter == correctLetter;
				} else
				{
					return true;
				}
			}
			return false;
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
			return null;
		}
	}

	/// <summary>
	/// Move tweens the first child to the slot's world position.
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
