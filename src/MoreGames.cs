using UnityEngine;

[System.Serializable]
public class MoreGames : MonoBehaviour {
	//Show on startup unless running in the web player or as third party
	public virtual void Start() {
		if(Splash.IsWebPlayer == false && Splash.IsThirdParty == false)
			guiTexture.enabled = true;
	}

	public virtual void OnMouseDown() {
		LaunchMoreGames();
	}
	
	/// <summary>
	/// Kept apart from OnMouseDown so it can be called directly; OpenURL hands the page to the
	/// device browser.
	/// </summary>
	public virtual void LaunchMoreGames() {
		Application.OpenURL("http://studio.example/mobile/moregames1");
	}
}
