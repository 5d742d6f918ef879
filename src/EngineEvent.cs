using System;
using System.Collections.Generic;

/// <summary>
/// A list of parameterless actions, run in the order they were added.
/// </summary>
public class EngineEvent
{
	List<Action> actions = new List<Action>();

	public void AddAction(Action action)
	{
		actions.Add(action);
	}

	public void Execute()
	{
		// A copy, so actions added or cleared by a handler take effect from the next Execute.
		foreach (Action action in actions.ToArray())
		{
			action();
		}
	}

	public void ClearActions()
	{
		actions.Clear();
	}
}
