// Stand-in for the Amazon GameCircle plug-in's leaderboards client (class AGSLeaderboardsClient).
// Not a copy of the maker's code; written from the game's calls in src/. It records each score
// and how often the leaderboards overlay was opened.
using System.Collections.Generic;

public static class AGSLeaderboardsClient
{
	// Every SubmitScore call, in call order.
	public static readonly List<(string LeaderboardId, long Score)> Scores = new List<(string LeaderboardId, long Score)>();

	// How many times ShowLeaderboardsOverlay was called.
	public static int OverlaysShown;

	public static void SubmitScore(string leaderboardId, long score)
	{
		Scores.Add((leaderboardId, score));
	}

	public static void ShowLeaderboardsOverlay()
	{
		OverlaysShown++;
	}

	public static void Reset()
	{
		Scores.Clear();
		OverlaysShown = 0;
	}
}
