/*
 * Opens popups on the state machine beside it, pushing the state each one was opened from; closing
 * pops back to that state, and once the stack is empty a popup queued by RequestPopup opens.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>Opens popups over the current state; a requested one waits for a HUD state.</summary>
public class PopupManager : MonoBehaviour
{
	public static PopupManager Instance { get; private set; }

	public bool SuppressQueue;

	private readonly Stack<State> openedFrom = new Stack<State>();
	private readonly Queue<PopupBaseState> queue = new Queue<PopupBaseState>();

	private StateMachine Fsm => GetComponent<StateMachine>();

	protected void Awake() => Instance = this;

	public T OpenPopup<T>() where T : PopupBaseState => (T)Open(Fsm.GetComponentInChildren<T>());

	public T RequestPopup<T>() where T : PopupBaseState
	{
		var popup = Fsm.GetComponentInChildren<T>();
		if (Fsm.CurrentState.IsHUDState)
		{
			Open(popup);
		}
		else
		{
			queue.Enqueue(popup);
		}
		return popup;
	}

	public void ClosePopup()
	{
		Fsm.SwitchState(openedFrom.Pop(), true);
		if (openedFrom.Count == 0 && !SuppressQueue && queue.Count > 0)
		{
			Open(queue.Dequeue());
		}
	}

	public void CloseRecursive()
	{
		// Counts down from the starting depth, so a queued popup opened by the last close stays
		// open.
		for (int open = openedFrom.Count; open > 0; open--)
		{
			ClosePopup();
		}
	}

	private State Open(PopupBaseState popup)
	{
		openedFrom.Push(Fsm.CurrentState);
		// False leaves the view underneath enabled.
		return Fsm.SwitchState(popup, false);
	}
}
