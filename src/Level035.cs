/*
 * Parts of a code-lock puzzle. The bottles take two taps, each sliding one row aside, and the
 * second tap also makes the code paper tappable. The paper toggles between hidden and open views,
 * and any keyboard click closes it. A correct password fixes the paper in its hidden view and
 * fades in the door before the keyboard's base handling runs.
 */
using UnityEngine;
using DG.Tweening;

public class Level035Bottles : TapBehaviour
{
	public Transform bottles1;
	public Transform bottles2;
	public Transform codPaper;

	private byte tap;

	public override void OnTap(Vector2 tapPosition)
	{
		tap++;
		if (tap == 1) 
		{
			bottles1.DOMoveX(-1.565f, 0.3f);
			AudioManager.Instance.PlaySound("Bottles");
		}
		else
		{
			bottles2.DOMoveX(-2.23f, 0.3f);
			AudioManager.Instance.PlaySound("Bottles");
			GetComponent<Collider2D>().enabled = false;
			codPaper.GetComponent<Collider2D>().enabled = true;
			this.enabled = false;
		}
	}

	void Start()
	{
	}
}

public class Level035CodeLock : Keyboard 
{
	public SpriteRenderer openedDoor;
	public Level035CodePaper paper;

	void Start()
	{
		onClick.AddAction(() => { paper.ChangeState(false); });
	}

	public override void OnCorrectPassword()
	{
		paper.Deactivate();
		AudioManager.Instance.PlaySound("Unlock");
		openedDoor.DOFade(1f, 0.5f);
		base.OnCorrectPassword();
	}

}

public class Level035CodePaper : TapBehaviour 
{
	public GameObject hide;
	public GameObject open;

	private bool isHide = true;

	public override void OnTap(Vector2 tapPosition)
	{
		ChangeState(isHide);
		AudioManager.Instance.PlaySound("Paper");
	}

	public void ChangeState(bool active)
	{
		// isHide holds the inverse of the shown state, so OnTap passing isHide flips the view on
		// every tap.
		isHide = !active;
		hide.GetComponent<SpriteRenderer>().enabled = !active;
		hide.GetComponent<Collider2D>().enabled = !active;
		open.GetComponent<SpriteRenderer>().enabled = active;
		open.GetComponent<Collider2D>().enabled = active;
	}

	public void Deactivate()
	{
		hide.GetComponent<SpriteRenderer>().enabled = true;
		hide.GetComponent<Collider2D>().enabled = false;
		open.SetActive(false);
		this.enabled = false;
	}
}
