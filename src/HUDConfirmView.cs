/// <summary>
/// Keeps whether the flip button shows and the hint text, which is null once hidden.
/// </summary>
public class HUDConfirmView : StateView
{
	public bool FlipButtonVisible;
	public string Hint;

	public void SetFlipButtonVisible(bool visible) => FlipButtonVisible = visible;

	public void HideHint() => Hint = null;

	public void SetHintText(string text) => Hint = text;
}
