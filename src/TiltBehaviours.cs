using UnityEngine;

/// <summary>
/// Fires onComplete once, when the phone is tilted sideways past Threshold (Input.acceleration.x).
/// </summary>
public class TiltBehaviours : MonoBehaviour
{
	// Sideways acceleration, in g, that counts as tilted.
	const float Threshold = 0.5f;

	public TiltDirection direction = TiltDirection.ANY;
	public EngineEvent onComplete = new EngineEvent();

	void Update()
	{
		float x = Input.acceleration.x;
		bool isTilted;
		if (direction == TiltDirection.LEFT) isTilted = x <= -Threshold;
		else if (direction == TiltDirection.RIGHT) isTilted = x >= Threshold;
		else isTilted = Mathf.Abs(x) >= Threshold;
		if (!isTilted) return;

		enabled = false;
		onComplete.Execute();
	}
}
