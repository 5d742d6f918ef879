/*
 * Runs the frame-sorting puzzle: frames are picked in pairs and swapped on screen and in their
 * position fields; once every position equals its index the board gives way to the disc.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level052Film : MonoBehaviour {

	public bool isRightPos = false;
	public bool isMoving = false;

	public Level052Frame[] frames;
	public Collider2D[] arrows;
	public Collider2D[] boardColliders;

	public GameObject board;
	public GameObject disc;

	bool isFirstFrameSelected = false;
	int firstFrame = 0;

	public void FrameClick(int index)
    {
		// HighLight disables the picked frame's collider, so the first pick cannot also be the
		// second.
		frames[index].HighLight();
		if(!isFirstFrameSelected)
        {
			isFirstFrameSelected = true;
			firstFrame = index;
		}
		else
        {
			isMoving = true;
			isFirstFrameSelected = false;

			Vector3 secondPos = frames[index].transform.position;
			Vector3 firstPos = frames[firstFrame].transform.position;
			frames[firstFrame].Move(secondPos);
			frames[index].Move(firstPos);

			// Positions are swapped at once, before the tweens finish, so each frame's completion
			// check sees its new slot.
			int swap = frames[index].position;
			frames[index].position = frames[firstFrame].position;
			frames[firstFrame].position = swap;
		}
	}

	public void CheckVictory()
    {
		// E.g. positions [0, 2, 1] against indexes [0, 1, 2] fail; swapping frames 1 and 2 makes
		// them match.
		bool isVictory = true;

		for (int i = 0; i < frames.Length; i++)
			if(frames[i].position != frames[i].index)
            {
				isVictory = false;
				break;
            }

		if(isVictory)
        {
			AudioManager.Instance.PlaySound("Magic", 1f);
			for (int i = 0; i < frames.Length; i++)
            {
				frames[i].HighLight();
				frames[i].enabled = false;
            }
			for (int i = 0; i < arrows.Length; i++)
				arrows[i].enabled = false;
			for (int i = 0; i < boardColliders.Length; i++)
				boardColliders[i].enabled = false;

				StartCoroutine(Complete());
		}
    }

	IEnumerator Complete()
    {
		yield return new WaitForSeconds(2f);
		board.SetActive(false);
		disc.SetActive(true);
		this.enabled = false;
	}
}
