/// <summary>
/// Keeps the HUD's label, set by HUDState.
/// </summary>
public class HUDView : StateView
{
	public string Text;
}
