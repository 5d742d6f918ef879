using UnityEngine;

/// <summary>
/// Fires onComplete once, when the phone is tilted sideways past threshold (Input.acceleration.x).
/// </summary>
public class TiltBehaviours : MonoBehaviour
{
	public TiltDirection direction = TiltDirection.ANY;
	public float threshold = 0.5f;
	public EngineEvent onComplete = new EngineEvent();

	void Update()
	{
		float x = Input.acceleration.x;
		bool isTilted;
		if (direction == TiltDirection.LEFT) isTilted = x <= -threshold;
		else if (direction == TiltDirection.RIGHT) isTilted = x >= threshold;
		else isTilted = Mathf.Abs(x) >= threshold;
		if (!isTilted) return;

		enabled = false;
		onComplete.Execute();
	}
}
