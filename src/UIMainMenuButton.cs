/*
 * Runs a radial pop-out menu: opening slides the main button, fades in a backdrop, drops the
 * more-games button, then spins the wrapper and fans the buttons in a circle. Closing reverses
 * this, and isOpenMenu only clears after the backdrop fade completes.
 */
using UnityEngine;
using DG.Tweening;

public class UIMainMenuButton : UIButton 
{
	public RectTransform[] buttons;
	public RectTransform mainButton;
	public RectTransform moreGameButton;
	public RectTransform buttonsWrapper;
	public UnityEngine.UI.Image backHover;

	bool isOpenMenu;
	float buttonsAngle;

	void Start () 
	{
		// Integer division: with 4 buttons each sits 90 degrees apart; 7 buttons give 51, not
		// 51.4.
		buttonsAngle = 360 / buttons.Length;
	}
	
	public void MenuButtons()
	{
		AudioManager.Instance.PlaySound("MenuClick");

		if (!isOpenMenu)
		{
			isOpenMenu = true;

			mainButton.DOKill();
			backHover.gameObject.SetActive(true);
			backHover.DOKill();
			backHover.DOFade(0.5f, 0.3f);
			mainButton.DOLocalMove(new Vector3(0, -45, 0), 0.3f).SetEase(Ease.InOutExpo);

			moreGameButton.gameObject.SetActive(true);
			moreGameButton.DOLocalMoveY(-270, 0.3f).SetEase(Ease.InOutExpo).OnComplete(() => {
				buttonsWrapper.gameObject.SetActive(true);
				buttonsWrapper.DORotate(new Vector3(0, 0, -360), 0.3f, RotateMode.FastBeyond360);
				
				for (int i = 0; i < buttons.Length; i++) 
				{
					// Degrees to radians: the third of four buttons, at 180 degrees, gets pi.
					float rad = buttonsAngle * i * Mathf.PI / 180;
					ButtonsState(i, rad, true);
				}
			});

		}else if (isOpenMenu)
		{
			mainButton.DOKill();
			buttonsWrapper.DORotate(new Vector3(0, 0, 360), 0.3f, RotateMode.FastBeyond360);

			for (int i = 0; i < buttons.Length; i++) 
			{
				ButtonsState(i, 0, false);
			}

			moreGameButton.DOLocalMoveY(-430, 0.3f).SetEase(Ease.InOutExpo).SetDelay(0.3f).OnStart(() => {
				buttonsWrapper.gameObject.SetActive(false);
				mainButton.DOLocalMove(new Vector3(-190, -290, 0), 0.3f).SetEase(Ease.InOutExpo);

				backHover.DOKill();
				backHover.DOFade(0f, 0.3f).OnComplete(() => { 
					isOpenMenu = false;
					moreGameButton.gameObject.SetActive(false);
					backHover.gameObject.SetActive(false);
				});
			});
		}
	}

	void ButtonsState(int id, float rad, bool isShow)
	{
		if (isShow)
		{
			// Delay grows 0.05 s per index, so the buttons appear one after another.
			buttons[id].DOLocalMove(GetCoordinate(1, rad), 0.1f).SetDelay(0.05f * id);
		}else
		{
			buttons[id].DOLocalMove(Vector2.zero, 0.1f).SetDelay(0.05f * id);
		}	
	}

	Vector2 GetCoordinate(int r, float angle)
	{
		// Angle runs clockwise from straight up: zero gives (0, 110), pi/2 gives (110, 0).
		return new Vector2( r * Mathf.Sin(angle) * 110, r * Mathf.Cos(angle) * 110);
	}

	public void OpenMoreGamesWindow()
	{
		UIManager.Instance.ShowWindow("MoreGameWindow");
	}
}
