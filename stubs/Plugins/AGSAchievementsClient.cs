// Stand-in for the Amazon GameCircle plug-in's achievements client (class AGSAchievementsClient).
// Not a copy of the maker's code; written from the game's calls in src/. It records each update.
using System.Collections.Generic;

public static class AGSAchievementsClient
{
	// Every UpdateAchievementProgress call, in call order.
	public static readonly List<(string AchievementId, float Progress)> Updates = new List<(string AchievementId, float Progress)>();

	public static void UpdateAchievementProgress(string achievementId, float progress)
	{
		Updates.Add((achievementId, progress));
	}

	public static void Reset()
	{
		Updates.Clear();
	}
}
