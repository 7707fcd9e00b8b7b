/*
 * Popups close through the manager first, then run the optional action.
 */
using System;

public class PopupBaseState : State
{
	public void ClosePopup() => ClosePopup(null);

	public void ClosePopup(Action closeAction)
	{
		PopupManager.Instance.ClosePopup();
		closeAction?.Invoke();
	}
}
