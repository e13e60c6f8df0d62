using System.Linq;
using UnityEngine;
using Xunit;

public class StoreServicesTests : GameTest
{
	const string RankBoard = "YOUR_LEADERBOARD_ID_HIGHEST_RANK";

	/// <summary>The billing listener kept from the start, then the plane store (level 3) with every pack it looks up.</summary>
	static void StoreLevel()
	{
		Add<GoogleIAPEventListener>("GoogleIAP");
		Engine.SceneBuilder = level =>
		{
			string[] names = { "1MDollars", "4MDollars", "10MDollars", "2SP", "6SP", "10SP", "20MDollars10SP", "30MDollars15SP", "50MDollars24SP" };
			System.Type[] packs = { typeof(OneMDollars), typeof(FourMDollars), typeof(TenMDollars), typeof(TwoSP), typeof(SixSP), typeof(TenSP), typeof(TwentyMDollarsTenSP), typeof(ThirtyMDollarsFifteenSP), typeof(FiftyMDollarsTwentyFourSP) };
			for (int i = 0; i < names.Length; i++) Obj(names[i], typeof(GUITexture), packs[i]).tag = "InApps";
			Gui("InAppsBox"); Obj("PurchaseSuccessful", typeof(Animation)); Obj("NoAds", typeof(GUITexture), typeof(NoAds));
		};
		Application.LoadLevel(3); Engine.Frame();
	}

	[Fact]
	public void FourMillionPack_PressSendsFreeSkuUnpaid_PaidPurchaseGrantsMoney()
	{
		StoreLevel();
		GameObject.Find("4MDollars").GetComponent<FourMDollars>().OnMouseDown();
		Assert.True(Engine.ActivityIndicator);
		Assert.Equal(new[] { "four_million_dollars2" }, GoogleIAB.Purchases);
		Assert.Equal(0, Earnings.TotalEarnings);

		GoogleIABManager.RaisePurchaseSucceeded("four_million_dollars2");
		Assert.Equal(4000000, Earnings.TotalEarnings);
		Assert.Empty(GoogleIAB.Owned);
		Assert.False(GameObject.Find("InAppsBox").guiTexture.enabled);
		Assert.True(GameObject.Find("PurchaseSuccessful").animation.isPlaying);
	}

	[Fact]
	public void FiftyMillionPack_PadBuysFreeSku_PaidPurchasesGrantPointsUpToCapAndKeepTotal()
	{
		StoreLevel();
		SkillPoints.AvailableSkillPoints = 2; SkillPoints.PointsInBasic = 3; SkillPoints.PointsInElite = 1; SkillPoints.TotalSkillPoints = 6;
		GameObject.Find("50MDollars24SP").GetComponent<FiftyMDollarsTwentyFourSP>().Buy50M24SP();
		Assert.Equal(new[] { "50_million_24_sp2" }, GoogleIAB.Purchases);
		Assert.Equal(2, SkillPoints.AvailableSkillPoints);

		GoogleIABManager.RaisePurchaseSucceeded("50_million_24_sp2");
		Assert.Equal((50000000, 20, 24), (Earnings.TotalEarnings, SkillPoints.AvailableSkillPoints, SkillPoints.TotalSkillPoints));
		GoogleIABManager.RaisePurchaseSucceeded("50_million_24_sp2");
		Assert.Equal((100000000, 20, 24), (Earnings.TotalEarnings, SkillPoints.AvailableSkillPoints, SkillPoints.TotalSkillPoints));
	}

	[Fact]
	public void Packs_SendTheSkuOfTheEditionAndStore()
	{
		Splash.IsFullVersion = true;
		FourMDollars four = Add<FourMDollars>("4MDollars");
		FiftyMDollarsTwentyFourSP fifty = Add<FiftyMDollarsTwentyFourSP>("50MDollars24SP");
		four.BuyFourMillion(); fifty.Buy50M24SP();
		Splash.IsGooglePlay = false; Splash.IsAmazon = true;
		four.BuyFourMillion(); fifty.Buy50M24SP();
		Splash.IsFullVersion = false;
		four.BuyFourMillion(); fifty.Buy50M24SP();
		Assert.Equal(new[] { "four_million_dollars1", "50_million_24_sp1" }, GoogleIAB.Purchases);
		Assert.Equal(new[] { "four_million_dollars", "50_million_24_sp", "four_million_dollars1", "50_million_24_sp1" }, AmazonIAP.PurchaseRequests);
	}

	[Fact]
	public void Banner_ShownAtStartInFreeEdition_RemovedWhenStoreOpens()
	{
		Gui("InAppsBox");
		Store store = Obj("Store", typeof(GUITexture), typeof(Store)).GetComponent<Store>();
		Add<AdmobPrefab>("AdmobPrefab");
		Engine.Frame();
		Assert.True(AdMobAndroid.IsBannerShown && AdmobPrefab.IsBannerCreated);

		store.OnMouseDown();
		Assert.False(AdMobAndroid.IsBannerShown || AdmobPrefab.IsBannerCreated);
	}

	[Theory, InlineData(true, false), InlineData(false, true)]
	public void Banner_NotShownInFullEditionOrAfterRemoval(bool full, bool removed)
	{
		Splash.IsFullVersion = full; Splash.IsAdvertisingRemoved = removed;
		Add<AdmobPrefab>("AdmobPrefab");
		Engine.Frame();
		Assert.False(AdMobAndroid.IsBannerShown || AdmobPrefab.IsBannerCreated);
	}

	[Theory, InlineData(false), InlineData(true)]
	public void LevelUp_UnlocksEveryRankReached_SubmitsLevelOnServiceOfBuild(bool gameCircle)
	{
		Splash.IsGameCircle = AGSClient.ServiceReady = gameCircle; Splash.IsGameServices = !gameCircle;
		foreach (string t in new[] { "Level", "Title", "SkillPointsText", "ExperiencePointsText" }) Text(t);
		Obj("LevelUp", typeof(Animation)); Obj("LevelUpSFX", typeof(AudioSource));
		XP.PlayerLevel = 9; XP.ExperiencePoints = 1111; XP.XPBarWidth = 399.5f;
		Obj("XPBar", typeof(GUITexture), typeof(XP));
		Engine.Frame();

		Assert.Equal(10, XP.PlayerLevel);
		if (gameCircle)
		{
			Assert.Equal(new[] { "FirstLieutenant", "Captain" }, AGSAchievementsClient.Updates.Select(u => u.AchievementId));
			Assert.Equal(10, AGSLeaderboardsClient.Scores.Single().Score);
			Assert.Empty(PlayGameServices.Unlocked);
		}
		else
		{
			Assert.Equal(new[] { "YOUR_ACHIEVEMENT_ID_FIRST_LIEUTENANT", "YOUR_ACHIEVEMENT_ID_CAPTAIN" }, PlayGameServices.Unlocked.Select(u => u.AchievementId));
			Assert.Equal((RankBoard, 10L), PlayGameServices.Scores.Single());
			Assert.Empty(AGSAchievementsClient.Updates);
		}
	}

	[Fact]
	public void ShowLeaderBoards_SignsInFirstThenOpensRankBoard_GameCircleOpensOverlay()
	{
		Leaderboards board = Add<Leaderboards>("Leaderboards");
		board.OnMouseDown();
		Assert.Equal(1, PlayGameServices.AuthenticateCalls);
		Assert.Empty(PlayGameServices.LeaderboardsShown);
		board.OnMouseDown();
		Assert.Equal(new[] { RankBoard }, PlayGameServices.LeaderboardsShown);

		Splash.IsGameCircle = true; Splash.IsGameServices = false;
		board.ShowLeaderBoards();
		Assert.Equal(1, AGSLeaderboardsClient.OverlaysShown);
		Assert.Single(PlayGameServices.LeaderboardsShown);
	}

	[Fact]
	public void LikePress_OpensShareAddress_RecordsShare()
	{
		Add<LikeButton>("LikeButton").OnMouseDown();
		Assert.Equal(new[] { "https://www.facebook.com/sharer/sharer.php?u=http%3A%2F%2Fstudio.example%2Fmobile%2Fmoregames1" }, Engine.OpenedUrls);
		Assert.True(Splash.IsAlreadyShared);
	}
}
