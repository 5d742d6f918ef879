/*
 * When onScrubed fires, the mud's sprite and collider are switched off.
 */
using UnityEngine;

public class Level058Mud : ScrubBehaviour
{

	private SpriteRenderer mud;
	private Collider2D mudCollider;

	private void Start()
	{
		mud = GetComponent<SpriteRenderer>();
		mudCollider = GetComponent<Collider2D>();
		onScrubed.AddAction(() =>
		{
			mud.enabled = false;
			mudCollider.enabled = false;
		});
	}

}
