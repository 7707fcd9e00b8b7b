/*
 * Keeps the achievement list as text rows: Populate lists bare titles, and UpdateValues prefixes
 * each with [x] when active or [ ] when not; each call replaces the list.
 */
using System.Collections.Generic;
using System.Linq;
using LanvoRix;

public class AchievementsListPopupView : StateView
{
	public List<string> Rows;

	public void Populate(IEnumerable<AchievementDefinition> achievements) => Rows = achievements.Select(achievement => achievement.Title).ToList();

	public void UpdateValues(IEnumerable<AchievementDefinition> achievements) => Rows = achievements.Select(achievement => (achievement.Active ? "[x] " : "[ ] ") + achievement.Title).ToList();
}
