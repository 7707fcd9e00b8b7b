/*
 * Keeps the achievements and announces changes: SetActive reports the changed achievement, then
 * fires AchievementOrderChanged only if the active-first order now differs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace LanvoRix
{
	public class CIGAchievementManager : MonoBehaviour
	{
		public AchievementDefinition[] achievements;

		public event Action AchievementOrderChanged;
		public event Action<IEnumerable<AchievementDefinition>> AchievementsActiveChanged;

		/// <summary>Active achievements first, otherwise in their own order.</summary>
		public AchievementDefinition[] SortedAchievements => achievements.OrderBy(achievement => !achievement.Active).ToArray();

		public void SetActive(AchievementDefinition achievement, bool active)
		{
			// Taken before the change; activating Big city turns First house, Big city into Big
			// city, First house, so both events fire.
			var oldOrder = SortedAchievements;
			achievement.Active = active;
			AchievementsActiveChanged?.Invoke(new[] { achievement });
			if (!oldOrder.SequenceEqual(SortedAchievements))
			{
				AchievementOrderChanged?.Invoke();
			}
		}
	}
}
