using UnityEngine;
using DG.Tweening;

/// <summary>
/// On a level's root object: reports the level complete to GameManager (once) and shakes the room.
/// </summary>
public class LocationController : MonoBehaviour
{
	public static LocationController Instance;

	bool isCompleted;

	void Awake()
	{
		Instance = this;
	}

	public void CompleteLevel(bool isComplete = true)
	{
		// A second call, or one from a level already being left, does nothing.
		if (!isComplete || isCompleted || !gameObject.activeInHierarchy) return;
		isCompleted = true;
		GameManager.Instance.LevelCompleted(GameManager.Instance.currentLevel);
	}

	public void Shake(float duration, float strength)
	{
		transform.DOKill(true);
		transform.DOShakePosition(duration, new Vector3(strength, strength, 0f));
	}
}
