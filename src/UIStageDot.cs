/*
 * Swaps the dot's sprite between active and inactive; the Image is cached in Awake so ChangeState
 * works before Start.
 */
using UnityEngine;

public class UIStageDot : MonoBehaviour 
{
	public Sprite active;
	public Sprite inactive;
	UnityEngine.UI.Image imageComponent;

	void Awake ()
	{
		imageComponent = GetComponent<UnityEngine.UI.Image>();
	}

	public void ChangeState(bool state)
	{
		if (state)
		{
			imageComponent.sprite = active;
		}else
		{
			imageComponent.sprite = inactive;
		}
	}
}
