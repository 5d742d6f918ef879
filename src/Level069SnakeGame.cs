/*
 * Runs a snake minigame on a grid. A coroutine moves the head one step every snakeSpeed seconds
 * and then checks whether the head has hit its own body. Taps steer the head. Update grows the
 * snake whenever the head reaches the sun's cell. After eight catches the sun hides, and 1.5
 * seconds later the door hides and the key appears. Hitting the body plays an error sound and cuts
 * the snake back to its first four elements.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Level069SnakeGame : TapBehaviour {
	public float snakeSpeed;

	public GameObject key;
	public GameObject door;

	public Level069Sun sun;
	public List<Level069SnakeElement> elements;
	public Level069SnakeElement[] additionalElements;

	private int sunsCatched;
	private bool isVictory;
	private Level069SnakeElement head;
	void Start () {
		head = elements [0];
		StartCoroutine (SnakeMove ());
	}
		
	/// <summary>
	/// The loop stops stepping once isVictory is set, so the snake freezes after the eighth catch.
	/// </summary>
	IEnumerator SnakeMove() {
		while (!isVictory) {
			head.DoStep ();
			CheckCollision ();
			yield return new WaitForSeconds (snakeSpeed);
		}
	}

	public override void OnTap (Vector2 tapPosition)
	{
		Vector2 realTouch = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		// A tap can only turn the head at a right angle to its current heading, and only takes
		// effect through nextDirection. For example, a head moving UP at x 1.0 with a tap at world
		// x 1.4 turns RIGHT.
		if (head.direction == Direction.DOWN || head.direction == Direction.UP) {
			if (realTouch.x > head.transform.position.x) {
				head.nextDirection = Direction.RIGHT;
			}
			else {
				head.nextDirection = Direction.LEFT;
			}
		} else {
			if (realTouch.y > head.transform.position.y) {
				head.nextDirection = Direction.UP;
			}
			else {
				head.nextDirection = Direction.DOWN;
			}
		}
	}

	void Update () {
		if (head.posX == sun.posX && head.posY == sun.posY && !isVictory) {
			sun.MoveToNextPos ();
			// The current tail is linked to the next spare segment so that it follows. Indices 0
			// to 7 are used, so additionalElements needs at least eight entries.
			elements [elements.Count-1].nextElement = additionalElements [sunsCatched];
			elements.Add (additionalElements [sunsCatched]);
			sunsCatched++;
			if (sunsCatched == 8) {
				isVictory = true;
				sun.gameObject.SetActive (false);
				Invoke ("Complete", 1.5f);
			}
		}
	}

	void CheckCollision() {
		// The loop starts at 1 so the head is not compared with itself.
		for (int i = 1; i < elements.Count; i++) {
			if (elements [i].posX == head.posX && elements [i].posY == head.posY) {
				AudioManager.Instance.PlaySound ("Error", 1f);
				ResetBoard ();
			}
		}
	}

	void ResetBoard() {
		sunsCatched = 0;

		// Unlinking from index 3 keeps elements 0 to 3 as the starting snake, with elements[3]
		// made the tail.
		for (int i = 3; i < elements.Count; i++) {
			elements [i].nextElement = null;
		}
		elements [3].SetTail ();

		for (int i = 0; i < additionalElements.Length; i++) {
			elements.Remove (additionalElements [i]);
			// Spare segments are parked at posX -2, which lies outside the 0 to 5 cells the sun
			// can choose, so they cannot block it.
			additionalElements [i].transform.localPosition = new Vector3 (-1.5f, 0, -0.01f);
			additionalElements [i].posX = -2;
			additionalElements [i].posY = 0;
			additionalElements [i].nextPosX = 0;
			additionalElements [i].nextPosY = 0;
		}
	}

	void Complete() {
		door.SetActive (false);
		key.SetActive (true);
		this.gameObject.SetActive (false);
		this.enabled = false;
	}
}
