using UnityEngine;

[System.Serializable]
public class LikeButton : MonoBehaviour {
	public virtual void OnMouseDown() {
		ShowFacebookDialog();
	}

	/// <summary>
	/// Opens the Facebook share page of the studio address in the device browser and remembers
	/// that the player shared (saved with the game).
	/// </summary>
	public virtual void ShowFacebookDialog() {
		Application.OpenURL("https://www.facebook.com/sharer/sharer.php?u=" + System.Uri.EscapeDataString("http://studio.example/mobile/moregames1"));
		Splash.IsAlreadyShared = true;
	}
}
