/*
 * Slides the film strip between its left (x 0) and right (x -4.8) positions; each button only
 * moves it toward the side it is not on, and never while a move is running.
 */
using UnityEngine;
using DG.Tweening;

public class Level052ArrowBtn : TapBehaviour {

	public Level052Film film;
	public bool isRightBtn;
	
	public override void OnTap(Vector2 tapPosition) {
		if(!film.isMoving)
        {
			if(!isRightBtn && film.isRightPos)
            {
				// isMoving stays true until the 0.6 s tween ends, which also makes frame taps do
				// nothing meanwhile.
				film.isMoving = true;
				film.transform.DOMoveX(0, 0.6f).OnComplete(() => { film.isMoving = false; });
				film.isRightPos = false;
				transform.DOScale(new Vector3(0.9f, 0.9f, 1), 0.1f)
					.OnComplete(() => {
						transform.DOScale(new Vector3(1f, 1f, 1f), 0.1f);
					});
				AudioManager.Instance.PlaySound("MenuClick", 1f);
			}
			if (isRightBtn && !film.isRightPos)
			{
				film.isMoving = true;
				film.transform.DOMoveX(-4.8f, 0.6f).OnComplete(() => { film.isMoving = false; });
				film.isRightPos = true;
				transform.DOScale(new Vector3(0.9f, 0.9f, 1), 0.1f)
					.OnComplete(() => {
						transform.DOScale(new Vector3(1f, 1f, 1f), 0.1f);
					});
				AudioManager.Instance.PlaySound("MenuClick", 1f);
			}
		}
	}
}
