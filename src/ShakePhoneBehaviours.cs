using UnityEngine;

/// <summary>
/// Once armed (Start, or Activate), counts jolts: frames where the magnitude of
/// Input.acceleration changes by shakeThreshold or more. shakeCount jolts complete the shake.
/// </summary>
public class ShakePhoneBehaviours : MonoBehaviour
{
	public float shakeThreshold = 1.5f;
	public int shakeCount = 3;
	public EngineEvent onShakeComplete = new EngineEvent();

	bool isArmed;
	int jolts;
	float lastMagnitude;

	public virtual void Start()
	{
		Activate();
	}

	public void Activate()
	{
		isArmed = true;
		jolts = 0;
		lastMagnitude = Input.acceleration.magnitude;
	}

	void Update()
	{
		if (!isArmed) return;

		float magnitude = Input.acceleration.magnitude;
		if (Mathf.Abs(magnitude - lastMagnitude) >= shakeThreshold) jolts++;
		lastMagnitude = magnitude;
		if (jolts < shakeCount) return;

		isArmed = false;
		onShakeComplete.Execute();
	}
}
