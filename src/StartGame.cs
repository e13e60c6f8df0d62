using UnityEngine;

//Start the game
[System.Serializable]
public class StartGame : MonoBehaviour {
	/// <summary>
	/// Static, so it survives scene loads but resets when the app restarts.
	/// </summary>
	[System.NonSerialized] public static bool IsFirstLaunch = true;
	
	public virtual void Start() {
		bool CheckIfEnabled = true;
		
		if(IsFirstLaunch == CheckIfEnabled) { //Show Start
			GameObject.Find("Start").guiTexture.enabled = true;
			GameObject.Find("Continue").guiTexture.enabled = false;
		}
		
		else { //Or, show continue
			GameObject.Find("Start").guiTexture.enabled = false;
			GameObject.Find("Continue").guiTexture.enabled = true;
		}
	}
	
	/// <summary>
	/// Fires on release, so the press must start on this object.
	/// </summary>
	public virtual void OnMouseUp() {
		StartTheGame();
	}
	
	public virtual void StartTheGame()  {
		bool CheckIfEnabled = true;
		// The first press loads scene 2 and later presses load scene 3 directly.
		if(IsFirstLaunch == CheckIfEnabled) {
			IsFirstLaunch = false; //Next time, behave as Continue
			Handheld.StartActivityIndicator(); //Show the indicator so people will imagine the game is loading
			Application.LoadLevel(2);	//Start now impersonating Continue
		}
		
		else {
			Handheld.StartActivityIndicator(); //Show the indicator so people will imagine the game is loading
			Application.LoadLevel(3); //or launch the game
		}
	}
}
