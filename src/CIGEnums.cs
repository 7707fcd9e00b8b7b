/// <summary>
/// Languages on offer; each one's numeric value picks its row of Localization.Texts.
/// </summary>
public static class CIGEnums
{
	public enum Language { English, Dutch }
}
