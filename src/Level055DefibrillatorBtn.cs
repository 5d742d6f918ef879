/*
 * A tap sets the line's plus or minus flag, as chosen by isMinusBtn, and flashes the highlighter.
 * This happens only while that flag is still false, so extra taps within one cycle do nothing.
 */
using DG.Tweening;
using UnityEngine;

public class Level055DefibrillatorBtn : TapBehaviour
{

	public Level055Line line;
	public SpriteRenderer btnHighlighter;
	public bool isMinusBtn = false;

	private Collider2D btnCollider;

	private void Start()
	{
		btnCollider = GetComponent<Collider2D>();
	}

    public override void OnTap(Vector2 tapPosition)
    {
		if(isMinusBtn && !line.isMinusPressed)
		{
			line.isMinusPressed = true;
			AudioManager.Instance.PlaySound("Beep 1");
			btnHighlighter.DOFade(1, 0.1f).OnComplete(() =>
			{
				btnHighlighter.DOFade(0f, 0.1f);
			});
		}

		if (!isMinusBtn && !line.isPlusPressed)
		{
			line.isPlusPressed = true;
			AudioManager.Instance.PlaySound("Beep 1");
			btnHighlighter.DOFade(1, 0.1f).OnComplete(() =>
			{
				btnHighlighter.DOFade(0f, 0.1f);
			});
		}
	}

	/// <summary>
	/// The line calls Deactivate for every button when it reaches victory.
	/// </summary>
	public void Deactivate()
	{
		btnCollider.enabled = false;
		enabled = false;
	}
}
