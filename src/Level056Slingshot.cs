/*
 * A single tap shows the stone, slingshot and aim for the shooting puzzle, then hides and disables
 * this pickup.
 */
using UnityEngine;

public class Level056Slingshot : TapBehaviour
{

	public GameObject stone;
	public GameObject slingshot;
	public GameObject aim;

	public override void OnTap(Vector2 tapPosition)
	{
		stone.SetActive(true);
		slingshot.SetActive(true);
		aim.SetActive(true);
		AudioManager.Instance.PlaySound("Magic");
		gameObject.SetActive(false);
		enabled = false;
	}
}
