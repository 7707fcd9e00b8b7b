/// <summary>The HUD's and settings popup's texts, a row a language as in CIGEnums.Language.</summary>
public static class Localization
{
	public const int HUD = 0, Settings = 1;

	public static readonly string[,] Texts = { { "Build", "Settings" }, { "Bouwen", "Instellingen" } };
}
