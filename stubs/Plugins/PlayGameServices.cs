// Stand-in for the Prime31 Google Play Game Services plug-in (class PlayGameServices). Not a copy
// of the maker's code; written from the game's calls in src/. Nobody is signed in until
// authenticate is called; every request is recorded.
using System.Collections.Generic;

public static class PlayGameServices
{
	// How many times authenticate was called.
	public static int AuthenticateCalls;

	// Every unlockAchievement call, in call order.
	public static readonly List<(string AchievementId, bool ShowsCompletionNotification)> Unlocked = new List<(string AchievementId, bool ShowsCompletionNotification)>();

	// Every submitScore call, in call order.
	public static readonly List<(string LeaderboardId, long Score)> Scores = new List<(string LeaderboardId, long Score)>();

	// How many times showAchievements was called.
	public static int AchievementsShown;

	// The leaderboard id of every showLeaderboard call, in call order.
	public static readonly List<string> LeaderboardsShown = new List<string>();

	static bool signedIn;

	public static bool isSignedIn()
	{
		return signedIn;
	}

	public static void authenticate()
	{
		AuthenticateCalls++;
		signedIn = true;
	}

	public static void unlockAchievement(string achievementId, bool showsCompletionNotification = true)
	{
		Unlocked.Add((achievementId, showsCompletionNotification));
	}

	public static void submitScore(string leaderboardId, long score)
	{
		Scores.Add((leaderboardId, score));
	}

	public static void showAchievements()
	{
		AchievementsShown++;
	}

	public static void showLeaderboard(string leaderboardId)
	{
		LeaderboardsShown.Add(leaderboardId);
	}

	public static void Reset()
	{
		signedIn = false;
		AuthenticateCalls = 0;
		Unlocked.Clear();
		Scores.Clear();
		AchievementsShown = 0;
		LeaderboardsShown.Clear();
	}
}
