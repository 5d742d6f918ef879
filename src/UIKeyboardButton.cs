/*
 * Flashes the Image fully opaque, then fades it back out, as press feedback; value holds the key's
 * string.
 */
using UnityEngine;
using DG.Tweening;

public class UIKeyboardButton : MonoBehaviour 
{
	public string value;
	UnityEngine.UI.Image image;

	void Start()
	{
		image = GetComponent<UnityEngine.UI.Image>();	
	}

	public void PlayClickAnimation()
	{
		image.DOKill();
		image.DOFade(1f, 0.1f).OnComplete(() => image.DOFade(0f, 0.1f).SetDelay(0.1f));
	}
}
