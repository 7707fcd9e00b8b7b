/*
 * Displays an icon, title and body text, and keeps the given action so the close button passes it
 * to ClosePopup.
 */
using System;
using UnityEngine;

public class InfoSpritePopupState : PopupBaseState {

	private Action closeAction;

	public void CloseButton()
	{
		ClosePopup(closeAction);
	}

	public void UpdateInfo(string nguiSpriteName, Sprite icon, String title, String bodytext, Action closeAction)
	{
		this.closeAction = closeAction;
		((InfoSpritePopupView)View).UpdateInfo(nguiSpriteName, icon, title, bodytext);
	}
}
