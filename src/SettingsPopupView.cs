/// <summary>
/// Keeps the settings popup's label, set by SettingsPopupState.
/// </summary>
public class SettingsPopupView : StateView
{
	public string Text;
}
