using UnityEngine;
using System.Collections;

/// <summary>
/// Shop button for acceleration upgrades, doing for acceleration what TopSpeedBuy does for top
/// speed. Every frame it redraws the price, the level text, the bar and the marker line of the
/// spawned aircraft on AccelerationCost, AccelerationLevels, AccelerationBar and
/// AccelerationUpgradeLine; on click it checks the lock and the balance, then charges and raises
/// that aircraft's level by one. The work is PlaneUpgradeBuy's (below), which HandlingBuy shares.
/// </summary>
[System.Serializable]
public class AccelerationBuy : PlaneUpgradeBuy {

	/// <summary>
	/// Price of the next acceleration level for the aircraft drawn on the last Update; 0 at max
	/// level.
	/// </summary>
	public static int UpgradeAccelerationCost;
	/// <summary>
	/// Levels run from 1 to 4, and 4 is shown as "Max Level". Like TopSpeedBuy's they start at 1
	/// and SaveGame/LoadGame keep them.
	/// </summary>
	public static int SpitFireAccelerationLevel = 1;
	public static int P38AccelerationLevel = 1;
	public static int A10AccelerationLevel = 1;
	public static int HarrierAccelerationLevel = 1;
	public static int F14AccelerationLevel = 1;
	public static int F16AccelerationLevel = 1;
	public static int F22AccelerationLevel = 1;
	public static int S37AccelerationLevel = 1;
	public static int StealthFighterAccelerationLevel = 1;
	/// <summary>
	/// Multiplier for the shown aircraft's current level, rewritten every frame. Controls.Start
	/// multiplies the plane's acceleration by it.
	/// </summary>
	public static float AccelerationUpgrade = 1;

	public virtual void OnMouseDown() {
		BuyAccelerationUpgrade();
	}

	public virtual void BuyAccelerationUpgrade() {
		BuyUpgrade();
	}

	protected override string UpgradeName { get { return "Acceleration"; } }
	protected override int Cost { get { return UpgradeAccelerationCost; } set { UpgradeAccelerationCost = value; } }
	protected override float Multiplier { get { return AccelerationUpgrade; } set { AccelerationUpgrade = value; } }

	protected override int Level (int plane, int raise) {
		switch (plane) {
			case 0: return SpitFireAccelerationLevel += raise;
			case 1: return P38AccelerationLevel += raise;
			case 2: return A10AccelerationLevel += raise;
			case 3: return HarrierAccelerationLevel += raise;
			case 4: return F14AccelerationLevel += raise;
			case 5: return F16AccelerationLevel += raise;
			case 6: return F22AccelerationLevel += raise;
			case 7: return S37AccelerationLevel += raise;
		}
		return StealthFighterAccelerationLevel += raise;
	}
}

/// <summary>
/// What AccelerationBuy and HandlingBuy share: TopSpeedBuy's levels, Buy and Upgrade methods
/// written once over a table of aircraft, with the prices, multipliers and bar/line divisors
/// TopSpeedBuy uses for each of them. Each button names its upgrade (the prefix of the objects it
/// draws on) and hands over its own static price, multiplier and levels. The "not enough money"
/// offer, the locked notice and the hiding of the dialog are TopSpeedBuy's own, taken from the
/// TopSpeedBuy button of the same screen.
/// </summary>
[System.Serializable]
public abstract class PlaneUpgradeBuy : MonoBehaviour {

	/// <summary>
	/// The aircraft in TopSpeedBuy's order; a spawned one is found as "&lt;name&gt;(Clone)". If
	/// several were present, the last one in this list would set the shared price and multiplier.
	/// </summary>
	static string[] Planes = { "SpitFire", "P38", "A10", "Harrier", "F14", "F16", "F22", "S37", "StealthFighter" };
	/// <summary>
	/// Per aircraft (rows in the order of Planes) and level 1 to 4 (columns): the price of the next
	/// level, 0 at max level.
	/// </summary>
	static int[,] Costs = {
		{ 125650, 245370, 495650, 0 },
		{ 124540, 232180, 492550, 0 },
		{ 132560, 250950, 510160, 0 },
		{ 135950, 249620, 512680, 0 },
		{ 135620, 254360, 506840, 0 },
		{ 128650, 250950, 510840, 0 },
		{ 136850, 221950, 540950, 0 },
		{ 185950, 275960, 580450, 0 },
		{ 165960, 270650, 551050, 0 },
	};
	/// <summary>
	/// The multiplier of each level: 0.111 a level on a per-aircraft base.
	/// </summary>
	static float[,] Upgrades = {
		{ 1f, 1.111f, 1.222f, 1.333f },
		{ 1.055f, 1.166f, 1.277f, 1.388f },
		{ 1.111f, 1.222f, 1.333f, 1.444f },
		{ 1.166f, 1.277f, 1.388f, 1.499f },
		{ 1.222f, 1.333f, 1.444f, 1.555f },
		{ 1.277f, 1.388f, 1.499f, 1.61f },
		{ 1.333f, 1.444f, 1.555f, 1.666f },
		{ 1.444f, 1.555f, 1.666f, 1.777f },
		{ 1.388f, 1.499f, 1.61f, 1.721f },
	};
	/// <summary>
	/// The bar width of each level is Screen.width divided by this. The whole divisors 8 and 4 are
	/// the ones TopSpeedBuy divides as ints, which drops the fraction of a pixel.
	/// </summary>
	static float[,] BarDivisors = {
		{ 10.666f, 8, 6.4f, 5.333f },
		{ 9.142f, 7.111f, 5.818f, 4.923f },
		{ 8, 6.4f, 5.333f, 4.571f },
		{ 7.111f, 5.818f, 4.923f, 4.266f },
		{ 6.4f, 5.333f, 4.571f, 4 },
		{ 5.818f, 4.923f, 4.266f, 3.764f },
		{ 5.333f, 4.571f, 4, 3.555f },
		{ 4.571f, 4, 3.555f, 3.2f },
		{ 4.923f, 4.266f, 3.764f, 3.368f },
	};
	/// <summary>
	/// The marker line's x is Screen.width divided by this; at max level it stays where level 3
	/// put it.
	/// </summary>
	static float[,] LineDivisors = {
		{ 3.8709f, 3.4532f, 3.1168f, 3.1168f },
		{ 3.6501f, 3.2764f, 2.9721f, 2.9721f },
		{ 3.4532f, 3.1168f, 2.8402f, 2.8402f },
		{ 3.2764f, 2.9721f, 2.7195f, 2.7195f },
		{ 3.1168f, 2.8402f, 2.6086f, 2.6086f },
		{ 2.9721f, 2.7195f, 2.5065f, 2.5065f },
		{ 2.8402f, 2.6086f, 2.412f, 2.412f },
		{ 2.6086f, 2.412f, 2.2429f, 2.2429f },
		{ 2.7195f, 2.5065f, 2.3244f, 2.3244f },
	};

	/// <summary>
	/// The upgrade's part of its object names: "&lt;name&gt;Cost", "&lt;name&gt;Levels",
	/// "&lt;name&gt;Bar" and "&lt;name&gt;UpgradeLine".
	/// </summary>
	protected abstract string UpgradeName { get; }
	/// <summary>The button's static price of the next level.</summary>
	protected abstract int Cost { get; set; }
	/// <summary>The button's static multiplier.</summary>
	protected abstract float Multiplier { get; set; }
	/// <summary>
	/// Adds raise to the button's static level of the aircraft at that index of Planes and returns
	/// the level; a raise of 0 only reads it.
	/// </summary>
	protected abstract int Level (int plane, int raise);

	/// <summary>
	/// Refreshing every frame keeps the price the Buy method tests on the level shown.
	/// </summary>
	public virtual void Update () {
		for (int i = 0; i < Planes.Length; i++)
			if (GameObject.Find(Planes[i] + "(Clone)") != null)
				ShowLevel(i);
	}

	/// <summary>
	/// Needs active objects named after the upgrade: Cost and Levels with a GUIText, Bar and
	/// UpgradeLine with a GUITexture. A level outside 1..4 only rewrites the price label.
	/// </summary>
	public virtual void ShowLevel (int plane) {
		// Written before the level sets the price, so as in TopSpeedBuy a new price shows a frame
		// later.
		GameObject.Find(UpgradeName + "Cost").guiText.text = Cost.ToString("C0");

		int level = Level(plane, 0);
		if (level < 1 || level > 4)
			return;
		Cost = Costs[plane, level - 1];
		Multiplier = Upgrades[plane, level - 1];
		GameObject.Find(UpgradeName + "Levels").guiText.text = LevelText(level);

		float BarMove = Screen.width / BarDivisors[plane, level - 1];
		if (BarDivisors[plane, level - 1] % 1 == 0)
			BarMove = (int)BarMove;
		Rect BarSize = GameObject.Find(UpgradeName + "Bar").guiTexture.pixelInset;
		BarSize.width = BarMove;
		GameObject.Find(UpgradeName + "Bar").guiTexture.pixelInset = BarSize;

		Rect LineSize = GameObject.Find(UpgradeName + "UpgradeLine").guiTexture.pixelInset;
		LineSize.x = Screen.width / LineDivisors[plane, level - 1];
		GameObject.Find(UpgradeName + "UpgradeLine").guiTexture.pixelInset = LineSize;
	}

	/// <summary>
	/// Hides the open dialog first, then for the spawned aircraft tests the lock before the
	/// balance, so a locked aircraft gets the locked notice and is never charged. The balance test
	/// is &gt;=, so an exact balance buys the level and leaves 0.
	/// </summary>
	public virtual void BuyUpgrade () {
		TopSpeedBuy TopSpeedBuyRef = (TopSpeedBuy)GameObject.Find("TopSpeedBuy").GetComponent(typeof(TopSpeedBuy));
		TopSpeedBuyRef.RemoveConfirmationScreen();

		for (int i = 0; i < Planes.Length; i++) {
			if (GameObject.Find(Planes[i] + "(Clone)") != null) {
				if (!IsLocked(i)) {
					if (Earnings.TotalEarnings >= Cost)
						UpgradePlane(i);
					else
						StartCoroutine(TopSpeedBuyRef.BringTheMoney());
				} else
					StartCoroutine(TopSpeedBuyRef.PlaneIsLocked());
			}
		}
	}

	/// <summary>
	/// Raises the level one step and charges the price Update set for the level shown. The buy
	/// sound plays first, so at max level, where the price is 0, only the sound plays.
	/// </summary>
	public virtual void UpgradePlane (int plane) {
		GameObject.Find("Buy").audio.Play();
		if (Level(plane, 0) >= 1 && Level(plane, 0) <= 3) {
			// Update rewrites the label, with the new price, on the next frame.
			GameObject.Find(UpgradeName + "Levels").guiText.text = LevelText(Level(plane, 1));
			Earnings.TotalEarnings = Earnings.TotalEarnings - Cost;
		}
	}

	static bool IsLocked (int plane) {
		switch (plane) {
			case 1: return NextButton.IsP38Locked;
			case 2: return NextButton.IsA10Locked;
			case 3: return NextButton.IsHarrierLocked;
			case 4: return NextButton.IsF14Locked;
			case 5: return NextButton.IsF16Locked;
			case 6: return NextButton.IsF22Locked;
			case 7: return NextButton.IsS37Locked;
			case 8: return NextButton.IsStealthFighterLocked;
		}
		// SpitFire has no lock flag.
		return false;
	}

	/// <summary>
	/// The bars refuse to open the dialog once this reads "Max Level".
	/// </summary>
	static string LevelText (int level) {
		return level == 4 ? "Max Level" : "Level " + level;
	}
}
