/// <summary>
/// Labels the settings view in the saved language on Init, or in whatever language UpdateLanguage
/// is given.
/// </summary>
public class SettingsPopupState : PopupBaseState
{
	public override void Init()
	{
		base.Init();
		UpdateLanguage(CIGSettings.Instance.Language);
	}

	public void UpdateLanguage(CIGEnums.Language language) => ((SettingsPopupView)View).Text = Localization.Texts[(int)language, Localization.Settings];
}
