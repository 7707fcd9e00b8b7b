/// <summary>
/// The HUD, so popups requested here open at once; Init labels its view in the saved language.
/// </summary>
public class HUDState : State
{
	public override bool IsHUDState => true;

	public override void Init()
	{
		base.Init();
		UpdateLanguage(CIGSettings.Instance.Language);
	}

	public void UpdateLanguage(CIGEnums.Language language) => ((HUDView)View).Text = Localization.Texts[(int)language, Localization.HUD];
}
