/*
 * After a one-second lead-in the point slides to the centre and then walks wayPoints while the
 * line scrolls left in three stages. Each stage raises speed, which shortens every leg started
 * afterwards. A first leg lasts time divided by speed, and the other two legs of a cycle last a
 * third of that. For example, with time 3 and speed 1.25 a second leg takes 0.8 seconds. A missed
 * press plays an error and RestartLine resets everything, while passing the last way point
 * disables the buttons and plays the win sequence.
 */
using DG.Tweening;
using UnityEngine;

/// <summary>
/// The point walks the wayPoints in cycles of three legs; the matching button must be pressed during
/// each cycle's first leg, or the line restarts when that leg ends.
/// </summary>
public class Level055Line : MonoBehaviour
{

	public Transform point;
	public Transform[] wayPoints;
	public float time;
	public Level055DefibrillatorBtn[] buttons;
	public ParticleSystem tail;
	public GameObject screen;
	public LocationController controller;
	public SpriteRenderer openedDoors;

	private int lineType = 1;
	private int currPoint = 0;
	private float speed = 1;

	public bool isLineUp = false;
	public bool isPlusPressed = false;
	public bool isMinusPressed = false;

	private void Start()
	{
		// Invoke finds the method by this exact string, so renaming SratrtBoard without changing
		// the string silently stops the line from starting.
		Invoke("SratrtBoard", 1);
		isLineUp = true;
		isPlusPressed = true;
		isMinusPressed = true;
	}

	private void RestartLine()
	{
		transform.localPosition = new Vector3(0f, 0f, -0.01f);
		point.localPosition = new Vector3(-0.75f, 0f, -0.01f);
		// Clearing the tail removes the particles left from the failed run before it plays again.
		tail.Clear();
		isLineUp = true;
		isPlusPressed = true;
		isMinusPressed = true;
		currPoint = 0;
		lineType = 1;
		speed = 1;

		Invoke("SratrtBoard", 1);
	}

	private void SratrtBoard()
	{
		point.DOLocalMoveX(0f, 1).SetEase(Ease.Linear).OnComplete(() =>
		{
			MovePoint();
			MoveLine();
		});
		tail.Play();
	}

	private void MoveLine()
	{
		// The three stages take 6.666, 5.332 and 4.905 seconds, and speed changes only when a
		// stage ends.
		transform.DOLocalMoveX(-5, 6.666f).SetEase(Ease.Linear).OnComplete(() =>
		{
			speed = 1.250f;
			transform.DOLocalMoveX(-10, 5.332f).SetEase(Ease.Linear).OnComplete(() =>
			{
				speed = 1.563f;
				transform.DOLocalMoveX(-15.75f, 4.905f).SetEase(Ease.Linear);
			});
		});
	}

	private void MovePoint()
	{
		float legTime;
		if (lineType == 1)
		{
			legTime = time;
		}
		else
		{
			legTime = time / 3;
		}
		legTime /= speed;

		// Starting a cycle clears the flag for its direction, so the player must press again
		// before the point reaches the end of this first leg.
		if(lineType == 1)
		{
			if(isLineUp == true)
			{
				isPlusPressed = false;
			} else
			{
				isMinusPressed = false;
			}
		}

		point.DOLocalMove(wayPoints[currPoint].transform.localPosition, legTime).SetEase(Ease.Linear).OnComplete(() =>
		{
			// currPoint has already been advanced when this callback runs. So with 9 way points,
			// the leg to wayPoints[8] ends with currPoint at 9 and leads to Victory instead of an
			// out-of-range index.
			if (currPoint < wayPoints.Length)
			{
				if (lineType == 2)
				{
					if (isLineUp == true && isPlusPressed == true)
					{
						MovePoint();
					} else if (isLineUp == false && isMinusPressed == true)
					{
						MovePoint();
					} else
					{
						AudioManager.Instance.PlaySound("Error");
						// The line's scrolling tweens are killed so they cannot keep moving the
						// transform that RestartLine puts back at 0.
						transform.DOKill();
						RestartLine();
					}
				} else
				{
					MovePoint();
				}
			} else
			{
				Victory();
			}
		});

		// The counters move on right after the tween starts, so its callback already sees the next
		// leg. For this reason lineType 2 in the callback means a first leg has just ended. After
		// each third leg the direction flips, making the next cycle check the other button.
		currPoint++;
		if (lineType == 3)
		{
			lineType = 1;
			isLineUp = !isLineUp;
		} else
		{
			lineType++;
		}
	}

	private void Victory()
	{
		AudioManager.Instance.PlaySound("Magic");
		// Victory plays the sound and deactivates the buttons at once, but the doors open only one
		// second later through Complete.
		Invoke("Complete", 1);

		for (int i = 0; i < buttons.Length; i++)
		{
			buttons[i].Deactivate();
		}
	}

	private void Complete()
	{
		screen.SetActive(false);
		AudioManager.Instance.PlaySound("Unlock");
		openedDoors.DOFade(1, 0.5f).OnComplete(() =>
		{
			controller.CompleteLevel();
		});
		enabled = false;
	}

}
