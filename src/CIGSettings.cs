/// <summary>
/// One settings object for the whole process; HUD and settings read its Language on Init.
/// </summary>
public class CIGSettings
{
	public static readonly CIGSettings Instance = new CIGSettings();

	public CIGEnums.Language Language;
}
