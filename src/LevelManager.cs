using UnityEngine;

/*
 * The Retry button of the results screen (level 5). RetryLevel is the
 * mission level the briefing loaded last; Retry() plays it again.
 */
[System.Serializable]
public class LevelManager : MonoBehaviour {

	//Set by Dialog before it loads a mission; saved and loaded with the game
	[System.NonSerialized] public static int RetryLevel;

	public virtual void Update() {
		//if not on webplayer, use the touch system
		if(Splash.IsWebPlayer == false) {
			foreach(Touch touch in Input.touches) {
				//Acts when a touch is released over the button
				if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
					Retry();
			}
		}
	}

	public virtual void OnMouseUp() {
		//Only the web player uses the mouse
		if(Splash.IsWebPlayer == true)
			Retry();
	}

	public virtual void Retry() {
		NextButton.isStageCompleted = false; //The mission starts afresh, as Next starts the next one
		Handheld.StartActivityIndicator(); //Show the indicator while the mission loads
		Application.LoadLevel(RetryLevel);
	}
}
