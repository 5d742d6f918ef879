using UnityEngine;

/// <summary>
/// Base of the code boards: the buttons put their values in; once as many characters as the code
/// has are in, they are checked.
/// </summary>
public class ValueBehaviours : MonoBehaviour
{
	public string code;
	public EngineEvent onComplete = new EngineEvent();
	public EngineEvent notCorrectValue = new EngineEvent();

	string entered = "";
	bool isSolved;

	public void PutValue(string value)
	{
		// Values still arriving from button animations after the code is solved are ignored.
		if (isSolved) return;

		entered += value;
		if (entered.Length < code.Length) return;

		if (entered == code)
		{
			isSolved = true;
			onComplete.Execute();
		}
		else
		{
			entered = "";
			notCorrectValue.Execute();
		}
	}
}
