/*
 * On click of the sibling Button, plays a menu sound and shakes the scale.
 */
using UnityEngine;
using DG.Tweening;

public class UIButton : MonoBehaviour 
{
	UnityEngine.UI.Button btn;

	void Start ()
	{
		btn = GetComponent<UnityEngine.UI.Button>();	
		if (btn != null)
		{
			btn.onClick.AddListener(OnClick);	
		}
	}

	void OnClick ()
	{
		// Completes running tweens so rapid clicks restart from the settled scale.
		transform.DOKill(true);
		AudioManager.Instance.PlaySound("MenuClick");
		transform.DOShakeScale(0.3f, 0.1f, 10, 90, true);
	}
}
