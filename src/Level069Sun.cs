/*
 * Places the sun on a random cell of a 6 by 6 grid that no snake element occupies, spacing cells
 * fieldStep apart in local space.
 */
using UnityEngine;

public class Level069Sun : MonoBehaviour {
	public int posX;
	public int posY;
	public Level069SnakeGame controller;
	private float fieldStep = 0.75f;
	

	void Start () {
	
	}

	public void MoveToNextPos() {
		// Random.Range with integer bounds excludes the upper bound, so the result is 0 to 5.
		int newX = Random.Range (0, 6);
		int newY = Random.Range (0, 6);
		bool needToMove = true;
		for (int i = 0; i < controller.elements.Count; i++) {
			if (controller.elements [i].posX == newX && controller.elements [i].posY == newY) {
				// If the cell is occupied, the method retries recursively, and needToMove stops
				// the outer call from also moving the sun.
				MoveToNextPos ();
				needToMove = false;
				break;
			}
		}
		if (needToMove) {
			AudioManager.Instance.PlaySound ("Magic", 1f);
			// For example, cell (2, 3) maps to local position (1.5, 2.25).
			this.transform.localPosition = new Vector3 (newX * fieldStep, newY * fieldStep, -0.005f);
			posX = newX;
			posY = newY;
		}
	}
}
