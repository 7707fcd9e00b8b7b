/*
 * Tracks a powered building's happiness contribution: it is set to the base value when
 * construction completes, cleared when demolition starts, raised on each upgrade, reported only
 * while activated, and saved under the "happiness" key.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace LanvoRix
{
	public class HappinessBuilding : PoweredBuilding
	{
		public int baseHappinessValue;

		protected int currentHappiness;

		public HappinessBuilding()
		{
		}

		public virtual int Happiness
		{
			// Deactivation hides the stored value without clearing it.
			get { return Activated ? currentHappiness : 0; }
			protected set { currentHappiness = value; }
		}

		protected virtual int UpgradeHappiness(int toLevel)
		{
			if (maximumLevel == 0) return 0;
			var maxUpgradeHappinessChange = Math.Max(0, toLevel - CurrentLevel);
			// Target is base plus a tenth of base per level, using integer division, minus current
			// happiness; for example, base 10 at level 2 with happiness 10 gives 10+2-10=2.
			var upgradeHappinessChange = baseHappinessValue + toLevel*baseHappinessValue/10 - Happiness;
			// Keeps the change in the base's sign and at least as large as the level gap.
			return baseHappinessValue < 0
			    ? Math.Min(-maxUpgradeHappinessChange, upgradeHappinessChange)
			    : Math.Max(maxUpgradeHappinessChange, upgradeHappinessChange);
		}

		protected override void OnConstructionCompleted()
		{
			base.OnConstructionCompleted();
			Happiness = baseHappinessValue;
		}

		protected override void OnDemolishStarted()
		{
            base.OnDemolishStarted();
            Happiness = 0;
        }

		protected override void OnUpgradeCompleted(double upgradedTime)
		{
			base.OnUpgradeCompleted(upgradedTime);
			Happiness += UpgradeHappiness(CurrentLevel);
		}

		protected override void OnSerialize(Dictionary<string, object> values)
		{
			base.OnSerialize(values);
			values["happiness"] = currentHappiness;
		}

		protected override void OnDeserialize(Dictionary<string, object> values)
		{
			base.OnDeserialize(values);
			// A missing key leaves the current value unchanged.
			if (values.ContainsKey("happiness")) currentHappiness = (int) values["happiness"];
		}
	}
}
