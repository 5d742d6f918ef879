using UnityEngine;
using DG.Tweening;

/// <summary>
/// A window UIManager opens over the pages: Show activates it and pops it in, Hide deactivates it.
/// </summary>
public class UIWindow : UIWidget
{
	public override void Initialize()
	{
	}

	public override void Show(EngineEvent onShow)
	{
		gameObject.SetActive(true);
		transform.DOKill(true);
		transform.localScale = new Vector3(0.8f, 0.8f, 1f);
		transform.DOScale(1f, 0.2f).OnComplete(() => {
			if (onShow != null) onShow.Execute();
		});
	}

	public override void Hide(EngineEvent onHide)
	{
		transform.DOKill(true);
		gameObject.SetActive(false);
		if (onHide != null) onHide.Execute();
	}

	public override void OnWidgetEnable()
	{
	}
}
