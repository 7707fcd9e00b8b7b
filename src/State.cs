using UnityEngine;

/// <summary>A state on a child object of the StateMachine, shown by the view beside it.</summary>
public class State : MonoBehaviour
{
	protected StateMachine _fsm;

	public StateView View => GetComponent<StateView>();

	public virtual bool IsHUDState => false;

	public virtual void Init() => _fsm = transform.parent.GetComponent<StateMachine>();

	public virtual void Enter(State oldState) => View.enabled = true;

	public virtual void Leave(State newState, bool closeView)
	{
		if (closeView)
		{
			View.enabled = false;
		}
	}

	protected virtual void OnUpdate()
	{
	}

	protected void Update()
	{
		if (_fsm.CurrentState == this)
		{
			OnUpdate();
		}
	}
}
