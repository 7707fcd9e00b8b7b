using UnityEngine;

/// <summary>Holds the states on its child objects and starts in the HUD.</summary>
public class StateMachine : MonoBehaviour
{
	public State CurrentState { get; private set; }

	protected void Start()
	{
		foreach (var state in GetComponentsInChildren<State>())
		{
			state.Init();
		}
		SwitchState<HUDState>();
	}

	public T SwitchState<T>() where T : State => (T)SwitchState(GetComponentInChildren<T>(), true);

	public State SwitchState(State newState, bool closeView)
	{
		var oldState = CurrentState;
		oldState?.Leave(newState, closeView);
		CurrentState = newState;
		newState.Enter(oldState);
		return newState;
	}
}
