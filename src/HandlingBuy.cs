using UnityEngine;
using System.Collections;

/// <summary>
/// Shop button for handling upgrades, doing for handling what TopSpeedBuy does for top speed.
/// Every frame it redraws the price, the level text, the bar and the marker line of the spawned
/// aircraft on HandlingCost, HandlingLevels, HandlingBar and HandlingUpgradeLine; on click it
/// checks the lock and the balance, then charges and raises that aircraft's level by one. The
/// work is PlaneUpgradeBuy's (in AccelerationBuy.cs), with TopSpeedBuy's figures.
/// </summary>
[System.Serializable]
public class HandlingBuy : PlaneUpgradeBuy {

	/// <summary>
	/// Price of the next handling level for the aircraft drawn on the last Update; 0 at max level.
	/// </summary>
	public static int UpgradeHandlingCost;
	/// <summary>
	/// Levels run from 1 to 4, and 4 is shown as "Max Level". Like TopSpeedBuy's they start at 1
	/// and SaveGame/LoadGame keep them.
	/// </summary>
	public static int SpitFireHandlingLevel = 1;
	public static int P38HandlingLevel = 1;
	public static int A10HandlingLevel = 1;
	public static int HarrierHandlingLevel = 1;
	public static int F14HandlingLevel = 1;
	public static int F16HandlingLevel = 1;
	public static int F22HandlingLevel = 1;
	public static int S37HandlingLevel = 1;
	public static int StealthFighterHandlingLevel = 1;
	/// <summary>
	/// Multiplier for the shown aircraft's current level, rewritten every frame. Controls.Start
	/// multiplies the plane's handling by it (and by SkillPoints.Agility).
	/// </summary>
	public static float HandlingUpgrade = 1;

	public virtual void OnMouseDown() {
		BuyHandlingUpgrade();
	}

	public virtual void BuyHandlingUpgrade() {
		BuyUpgrade();
	}

	protected override string UpgradeName { get { return "Handling"; } }
	protected override int Cost { get { return UpgradeHandlingCost; } set { UpgradeHandlingCost = value; } }
	protected override float Multiplier { get { return HandlingUpgrade; } set { HandlingUpgrade = value; } }

	protected override int Level (int plane, int raise) {
		switch (plane) {
			case 0: return SpitFireHandlingLevel += raise;
			case 1: return P38HandlingLevel += raise;
			case 2: return A10HandlingLevel += raise;
			case 3: return HarrierHandlingLevel += raise;
			case 4: return F14HandlingLevel += raise;
			case 5: return F16HandlingLevel += raise;
			case 6: return F22HandlingLevel += raise;
			case 7: return S37HandlingLevel += raise;
		}
		return StealthFighterHandlingLevel += raise;
	}
}
