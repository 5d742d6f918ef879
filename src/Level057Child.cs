/*
 * Holds the letter that a point compares with its correctLetter.
 */
using UnityEngine;

public class Level057Child : MonoBehaviour
{

	public string letter;

	public void Deactivate()
	{
		enabled = false;
	}
}
