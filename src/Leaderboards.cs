using UnityEngine;

[System.Serializable]
public class Leaderboards : MonoBehaviour {
	public virtual void OnMouseDown() {
		ShowLeaderBoards();
	}

	/// <summary>
	/// Opens the highest rank board XP submits to, on the service of the build. On Google Play a
	/// first press while signed out only starts sign-in; a later press opens the board.
	/// </summary>
	public virtual void ShowLeaderBoards() {
		if(Splash.IsGameCircle == true)
			AGSLeaderboardsClient.ShowLeaderboardsOverlay();
		if(Splash.IsGameServices == true) {
			if(!PlayGameServices.isSignedIn())
				PlayGameServices.authenticate();
			else
				PlayGameServices.showLeaderboard("YOUR_LEADERBOARD_ID_HIGHEST_RANK");
		}
	}
}
