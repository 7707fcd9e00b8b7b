/*
 * Saves the chosen language in the settings, pushes it to the settings popup and HUD states under
 * the state machine, then closes.
 */
using UnityEngine;


/// <summary>
/// the language popup
/// </summary>
public class LanguagePopupState : PopupBaseState
{

	public void SelectLanguage(CIGEnums.Language language)
	{
		CIGSettings.Instance.Language = language;
		this._fsm.GetComponentInChildren<SettingsPopupState>().UpdateLanguage(language);
		this._fsm.GetComponentInChildren<HUDState>().UpdateLanguage(language);
		ClosePopup();
	}
}
