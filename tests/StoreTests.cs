/*
 * Runs the in-app store against the billing clients' recorded calls. StoreScene builds each offer
 * with its script, Listener adds the Google billing listener and loads a level, and Press calls an
 * offer's OnMouseDown. A press sends a purchase request for the edition's sku. Only a raised
 * purchase-succeeded event grants the pack's money, skill points or ad removal, consumes the sku
 * and plays the success animation. The tests cover opening and closing the store, the sku for each
 * store and edition, the 24-point cap, and consumption on the results level.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The in-app store (levels 3 and 4): opening and closing it, buying each pack, and the billing
// listener routing a paid purchase to the pack's reward.
public class StoreTests : GameTest
{
	// (object, script, free edition's Google sku, money, skill points); NoAds grants the ad removal
	static readonly (string Name, System.Type Type, string Sku, int Money, int Points)[] Packs =
	{
		("1MDollars", typeof(OneMDollars), "one_million_dollars2", 1000000, 0),
		("4MDollars", typeof(FourMDollars), "four_million_dollars2", 4000000, 0),
		("10MDollars", typeof(TenMDollars), "ten_million_dollars2", 10000000, 0),
		("2SP", typeof(TwoSP), "2_skill_points2", 0, 2),
		("6SP", typeof(SixSP), "6_skill_points2", 0, 6),
		("10SP", typeof(TenSP), "10_skill_points2", 0, 10),
		("20MDollars10SP", typeof(TwentyMDollarsTenSP), "20_million_10_sp2", 20000000, 10),
		("30MDollars15SP", typeof(ThirtyMDollarsFifteenSP), "30_million_15_sp2", 30000000, 15),
		("50MDollars24SP", typeof(FiftyMDollarsTwentyFourSP), "50_million_24_sp2", 50000000, 24),
		("NoAds", typeof(NoAds), "remove_ads2", 0, 0),
	};

	/// <summary>A store level's objects: the offers (tagged InApps), their box, the message box (hidden) and what NoAds shows.</summary>
	static void StoreScene(int level)
	{
		// NoAds is left untagged, so the InApps tag covers only the nine money and skill point
		// offers.
		foreach (var p in Packs) Obj(p.Name, typeof(GUITexture), p.Type).tag = p.Type == typeof(NoAds) ? "Untagged" : "InApps";
		foreach (string g in new[] { "InAppsBox", "Avatar", "AvatarFree" }) Gui(g);
		foreach (string t in new[] { "Title", level == 3 ? "Hangar" : "Pilot" }) Text(t);
		Gui("Box").guiTexture.enabled = false;
		GameObject text = Text("BoxText");
		// BoxText is parented to Box, so it can be found by the path Box/BoxText.
		text.guiText.enabled = false; text.transform.parent = GameObject.Find("Box").transform;
		Obj("PurchaseSuccessful", typeof(Animation));
	}

	/// <summary>The billing listener kept from the start, then the given level loaded (3 and 4 are stores).</summary>
	static void Listener(int level)
	{
		// The listener is added before the load, so the level's builder does not make it. The
		// builder adds store objects only for levels below 5.
		Add<GoogleIAPEventListener>("GoogleIAP");
		Engine.SceneBuilder = l => { if (l < 5) StoreScene(l); };
		Application.LoadLevel(level); Engine.Frame();
	}

	static void Press((string Name, System.Type Type, string, int, int) p) { ((dynamic)GameObject.Find(p.Name).GetComponent(p.Type)).OnMouseDown(); }

	[Fact]
	public void Store_and_MoneyBuy_show_every_offer_and_the_close_cross_hides_them()
	{
		// Only the first nine packs, the tagged offers, are built here, and they are hidden along
		// with their box.
		foreach (var p in Packs.Take(9)) Gui(p.Name).tag = "InApps";
		Gui("InAppsBox");
		GameObject[] offers = GameObject.FindGameObjectsWithTag("InApps").Append(GameObject.Find("InAppsBox")).ToArray();
		foreach (GameObject o in offers) o.guiTexture.enabled = false;
		string[] dialog = { "UpgradeConfirmation", "AccelerationBuy", "AirCraftBuy", "Cancel", "DimBackGround", "HandlingBuy", "TopSpeedBuy" }, texts = { "BuyUpgradeFor", "UpgradeAircraft", "UpgradeCost" };
		foreach (string d in dialog) Gui(d);
		foreach (string t in texts) Text(t);
		// A banner is put up first so the test can see that opening the store removes it.
		AdMobAndroid.createBanner(); AdmobPrefab.IsBannerCreated = true;
		CloseCross cross = Add<CloseCross>("CloseCross");

		foreach (MonoBehaviour opener in new MonoBehaviour[] { Add<Store>("Store"), Obj("MoneyBuy", typeof(GUITexture), typeof(MoneyBuy)).GetComponent<MoneyBuy>() })
		{
			((dynamic)opener).OnMouseDown();
			Assert.All(offers, o => Assert.True(o.guiTexture.enabled));
			if (opener is Store) Assert.False(AdMobAndroid.IsBannerShown || AdmobPrefab.IsBannerCreated);
			// The close cross hides every offer again. After both openers, the upgrade dialog, its
			// texts and MoneyBuy also stay hidden.
			cross.OnMouseDown();
			Assert.All(offers, o => Assert.False(o.guiTexture.enabled));
		}
		Assert.All(dialog.Append("MoneyBuy"), d => Assert.False(GameObject.Find(d).guiTexture.enabled));
		Assert.All(texts, t => Assert.False(GameObject.Find(t).guiText.enabled));
	}

	[Theory, InlineData(3), InlineData(4)]
	public void Each_pack_is_answered_unpaid_then_a_paid_purchase_grants_exactly_its_reward(int level)
	{
		Listener(level);
		foreach (var p in Packs)
		{
			// Counters, the indicator and the animation are reset for each pack, so each check
			// sees only this pack's effect.
			Earnings.TotalEarnings = SkillPoints.AvailableSkillPoints = SkillPoints.TotalSkillPoints = 0;
			Engine.ActivityIndicator = false;
			GameObject.Find("PurchaseSuccessful").animation.Stop();
			// A press alone turns on the indicator and sends the sku. The logged unpaid failure
			// that follows grants nothing.
			Press(p);
			Assert.True(Engine.ActivityIndicator);
			Assert.Equal(p.Sku, GoogleIAB.Purchases.Last());
			Assert.Equal("purchaseFailedEvent: unpaid: " + p.Sku, Engine.Logged.Last());
			Assert.Equal((0, 0, false), (Earnings.TotalEarnings, SkillPoints.AvailableSkillPoints, Splash.IsAdvertisingRemoved));

			// The success event grants the pack's money, adds its points to both the available and
			// total counts, and for NoAds sets the ad removal. The sku is consumed, nothing stays
			// owned, and the animation plays.
			GoogleIABManager.RaisePurchaseSucceeded(p.Sku);
			Assert.Equal((p.Money, p.Points, p.Points, p.Type == typeof(NoAds)), (Earnings.TotalEarnings, SkillPoints.AvailableSkillPoints, SkillPoints.TotalSkillPoints, Splash.IsAdvertisingRemoved));
			Assert.Equal(p.Sku, GoogleIAB.Consumed.Last());
			Assert.Empty(GoogleIAB.Owned);
			Assert.True(GameObject.Find("PurchaseSuccessful").animation.isPlaying);
		}
		// Once NoAds has been granted, the NoAds offer and the free avatar are hidden.
		Assert.False(GameObject.Find("NoAds").guiTexture.enabled || GameObject.Find("AvatarFree").guiTexture.enabled);
	}

	[Fact]
	public void Skill_point_packs_keep_the_total_so_a_second_purchase_and_a_press_stop_at_24()
	{
		Listener(3);
		foreach (var p in Packs.Where(p => p.Points > 0))
		{
			Earnings.TotalEarnings = 0;
			// Four points are already spent and the total is 22. Two grants of any skill pack
			// raise the total only to 24, so available goes from 18 to 20 (the cap minus the 4
			// spent), while the money is granted twice. For 2SP, 22 + 2 reaches 24 and the second
			// grant adds nothing.
			SkillPoints.PointsInBasic = 3; SkillPoints.PointsInElite = 1; SkillPoints.AvailableSkillPoints = 18; SkillPoints.TotalSkillPoints = 22;
			GoogleIABManager.RaisePurchaseSucceeded(p.Sku);
			GoogleIABManager.RaisePurchaseSucceeded(p.Sku);
			Assert.Equal((2 * p.Money, 20, 24), (Earnings.TotalEarnings, SkillPoints.AvailableSkillPoints, SkillPoints.TotalSkillPoints));
			// A press on 2SP at the cap sends no request.
			Press(Packs[3]);
			Assert.Empty(GoogleIAB.Purchases);
		}
	}

	[Fact]
	public void At_the_cap_the_skill_point_packs_show_the_message_for_a_second_and_a_half_and_send_nothing()
	{
		StoreScene(4);
		SkillPoints.TotalSkillPoints = 24;
		GameObject box = GameObject.Find("Box"), text = GameObject.Find("Box/BoxText");
		// Only the pure skill point packs, 2SP, 6SP and 10SP, are pressed here; the money check
		// leaves the combined packs out.
		foreach (var p in Packs.Where(p => p.Money == 0 && p.Points > 0))
		{
			Press(p);
			Assert.True(box.guiTexture.enabled && text.guiText.enabled);
			Assert.Equal("Cant get more skill points.", text.guiText.text);
			// The message is up at 1.45 seconds and gone by 1.55, and no request or indicator
			// follows.
			Engine.Run(1.45f);
			Assert.True(box.guiTexture.enabled);
			Engine.Run(0.1f);
			Assert.False(box.guiTexture.enabled || text.guiText.enabled);
		}
		Assert.Empty(GoogleIAB.Purchases);
		Assert.False(Engine.ActivityIndicator);
	}

	[Fact]
	public void A_press_sends_the_sku_of_the_edition_to_the_store_of_the_build()
	{
		StoreScene(3);
		foreach (bool amazon in new[] { false, true })
			foreach (bool full in new[] { false, true })
			{
				Splash.IsAmazon = amazon; Splash.IsGooglePlay = !amazon; Splash.IsFullVersion = full;
				foreach (var p in Packs)
				{
					Press(p);
					// TrimEnd drops the trailing 2 from the listed sku, so one_million_dollars2
					// gives one_million_dollars. Google free sends the listed sku and Google full
					// adds 1 to the base. Amazon full sends the base and Amazon free adds 1. NoAds
					// always takes its store's free-edition sku.
					string b = p.Sku.TrimEnd('2');
					bool ads = p.Type == typeof(NoAds);
					Assert.Equal(amazon ? (full && !ads ? b : b + "1") : (full && !ads ? b + "1" : p.Sku), (amazon ? AmazonIAP.PurchaseRequests : GoogleIAB.Purchases).Single());
					// Both stores' records are cleared after each press, so Single sees only this
					// request.
					GoogleIAB.Reset(); AmazonIAP.Reset();
				}
			}
	}

	[Fact]
	public void Loading_the_results_consumes_what_is_owned_and_grants_nothing()
	{
		// Both purchases succeed before any listener exists, so nothing is granted at that point.
		GoogleIABManager.RaisePurchaseSucceeded("2_skill_points2");
		GoogleIABManager.RaisePurchaseSucceeded("remove_ads2");
		// Loading the results level leaves nothing owned and consumes each pack's sku once. Both
		// lists are sorted before comparing, so their order does not matter.
		Listener(5);
		Assert.Empty(GoogleIAB.Owned);
		Assert.Equal(Packs.Select(p => p.Sku).OrderBy(s => s), GoogleIAB.Consumed.OrderBy(s => s));
		Assert.Equal((0, false), (SkillPoints.AvailableSkillPoints, Splash.IsAdvertisingRemoved));
	}
}
