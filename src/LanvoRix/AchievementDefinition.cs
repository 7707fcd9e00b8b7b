/*
 * One achievement: its title and whether it is active.
 */
namespace LanvoRix
{
	public class AchievementDefinition
	{
		public string Title;
		public bool Active;
	}
}
