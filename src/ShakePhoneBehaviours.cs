using UnityEngine;

/// <summary>
/// Once armed (Start, or Activate), counts jolts: frames where Input.acceleration changes by
/// ShakeThreshold or more. ShakeCount jolts complete the shake.
/// </summary>
public class ShakePhoneBehaviours : MonoBehaviour
{
	const float ShakeThreshold = 1.5f;
	const int ShakeCount = 3;

	public EngineEvent onShakeComplete = new EngineEvent();

	bool isArmed;
	int jolts;
	Vector3 lastAcceleration;

	public virtual void Start()
	{
		Activate();
	}

	public void Activate()
	{
		isArmed = true;
		jolts = 0;
		lastAcceleration = Input.acceleration;
	}

	void Update()
	{
		if (!isArmed) return;

		Vector3 acceleration = Input.acceleration;
		if ((acceleration - lastAcceleration).magnitude >= ShakeThreshold) jolts++;
		lastAcceleration = acceleration;
		if (jolts < ShakeCount) return;

		isArmed = false;
		onShakeComplete.Execute();
	}
}
