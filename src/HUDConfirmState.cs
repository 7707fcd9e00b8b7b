using UnityEngine;

/// <summary>
/// The state for the HUD that shows Ok/Cancel buttons to be used for actions that
/// need confirmation from the user.
/// </summary>
public class HUDConfirmState : State
{
	public delegate bool ButtonClickHandler();

	/// <summary>
	/// Called when the "OK" button is touched/clicked.
	/// Handler can return false if the state should not be switched back to the
	/// HUD state (otherwise, or if there is no handler, state will switch back).
	/// </summary>
	public event ButtonClickHandler OKEvent;

	/// <summary>
	/// Called when the "Cancel" button is touched/clicked.
	/// Handler can return false if the state should not be switched back to the
	/// HUD state (otherwise, or if there is no handler, state will switch back).
	/// </summary>
	public event ButtonClickHandler CancelEvent;

	/// <summary>
	/// Called when the "Flip" button is touched/clicked.
	/// Handler can return false if the state should not be switched back to the
	/// HUD state (otherwise, or if there is no handler, state will switch back).
	/// </summary>
	public event ButtonClickHandler FlipEvent;


	public override void Init()
	{
		base.Init();
	}

	public override void Enter(State oldState)
	{
		base.Enter(oldState);
		
		//hide flip button and hint text per default
		((HUDConfirmView)View).SetFlipButtonVisible(false);
		((HUDConfirmView)View).HideHint();
	}

	public override void Leave(State newState, bool closeView)
	{
		base.Leave(newState, closeView);

		// Handlers are dropped on leave, so each caller must subscribe again after entering this
		// state.
		OKEvent = CancelEvent = FlipEvent = null;
	}
	
	protected override void OnUpdate()
	{
		base.OnUpdate();
	}


	/// <summary>
	/// show the flip button
	/// </summary>
	public void ShowFlipButton()
	{
		((HUDConfirmView)View).SetFlipButtonVisible(true);
	}

	public void OKClicked()
	{
		// Starts as true so that with no handler the state switches back to the HUD.
		bool? retval = true;
		if (OKEvent != null)
		{
			retval = OKEvent();
		}

		// Only an explicit true from the handler switches back; false keeps this state active.
		if (retval != null && retval == true)
		{
			_fsm.SwitchState<HUDState>();
		}

	}

	public void CancelClicked()
	{
		bool? retval = true;
		if(CancelEvent != null)
		{
			retval = CancelEvent();
		}

		if (retval != null && retval == true)
		{
			_fsm.SwitchState<HUDState>();
		}

	}

	public void FlipClicked()
	{
		bool? retval = true;
		if(FlipEvent != null)
		{
			retval = FlipEvent();
		}
		
		if (retval != null && retval == true)
		{
			_fsm.SwitchState<HUDState>();
		}
	}


	public void SetHintText(string text)
	{
		((HUDConfirmView)View).SetHintText(text);
	}

	/// <summary>
	/// Marks this as a HUD state even though it replaces the regular HUD while confirming.
	/// </summary>
	public override bool IsHUDState { get { 
            return true;
        } }

}
