/*
 * Plays the unlock sound, then opens the door one of three ways over 0.5 s: slides it to
 * openPosition, fades its sprite in, or fades it out.
 */
using UnityEngine;
using DG.Tweening;

public class DoorBehaviour : MonoBehaviour
{
	public DoorOpenType openType;
	// Where a MOVE door slides to (world).
	public Vector3 openPosition;

	public void Open()
	{
		AudioManager.Instance.PlaySound("Unlock");
		switch (openType)
		{
			case DoorOpenType.MOVE:
				transform.DOMove(openPosition, 0.5f);
				break;
			case DoorOpenType.FADE_UP:
				GetComponent<SpriteRenderer>().DOFade(1f, 0.5f);
				break;
			case DoorOpenType.FADE_DOWN:
				GetComponent<SpriteRenderer>().DOFade(0f, 0.5f);
				break;
		}
	}
}
