using UnityEngine;

/// <summary>
/// Once armed (Start, or Activate), counts jolts: frames where Input.acceleration changes by
/// shakeThreshold or more. shakeCount jolts complete the shake.
/// </summary>
public class ShakePhoneBehaviours : MonoBehaviour
{
	public float shakeThreshold = 1.5f;
	public int shakeCount = 3;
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
		if ((acceleration - lastAcceleration).magnitude >= shakeThreshold) jolts++;
		lastAcceleration = acceleration;
		if (jolts < shakeCount) return;

		isArmed = false;
		onShakeComplete.Execute();
	}
}
