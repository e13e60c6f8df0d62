/*
 * Checks the ad banner and the online services. AdmobPrefab shows a banner only in a free edition
 * with ads, and opening the store hides it. XP level-ups report ranks and the level to whichever
 * service the build flags pick. The leaderboards button signs in before it shows a board, and the
 * like button opens a share address and records the share.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StoreServicesTests : GameTest
{
	const string RankBoard = "YOUR_LEADERBOARD_ID_HIGHEST_RANK";

	[Fact]
	public void Banner_ShownAtStartInFreeEdition_RemovedWhenStoreOpens()
	{
		Gui("InAppsBox");
		Store store = Obj("Store", typeof(GUITexture), typeof(Store)).GetComponent<Store>();
		Add<AdmobPrefab>("AdmobPrefab");
		// A free edition with ads shows the banner at the first frame and marks it as created.
		// Opening the store clears both.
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
		// 1111 points with the bar at 399.5 wide are enough to cross the full width in one frame,
		// taking level 9 to 10.
		XP.PlayerLevel = 9; XP.ExperiencePoints = 1111; XP.XPBarWidth = 399.5f;
		Obj("XPBar", typeof(GUITexture), typeof(XP));
		Engine.Frame();

		// Both rank achievements up to level 10 are reported, and the level goes only to the
		// service that the flags select.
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
		// The first press only authenticates; the second shows the rank leaderboard.
		board.OnMouseDown();
		Assert.Equal(1, PlayGameServices.AuthenticateCalls);
		Assert.Empty(PlayGameServices.LeaderboardsShown);
		board.OnMouseDown();
		Assert.Equal(new[] { RankBoard }, PlayGameServices.LeaderboardsShown);

		// With GameCircle selected, the overlay opens and no further Play Games board is shown.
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
