/*
 * Shows the button only in the web player and, on click, opens the store page whose fixed name
 * matches this object's name.
 */
using UnityEngine;

//Opens the store page of the clicked platform
[System.Serializable]
public class MarketLinks : MonoBehaviour {
	public virtual void Start() {
		// Elsewhere, the scene's own enabled state stays.
		if(Splash.IsWebPlayer == true)
			guiTexture.enabled = true;
	}
	
	public virtual void OnMouseDown() {
		// An unmatched name opens nothing; names must match exactly, case included.
		if(name == "Available on Android")
			Application.OpenURL( "https://play.google.com/store/apps/details?id=com.Norvanor.DeltaStrikeFree" );
		if(name == "Available on Blackberry")
			Application.OpenURL( "http://appworld.blackberry.com/webstore/content/38756892" );			
		if(name == "Available on iOS")
			Application.OpenURL( "https://itunes.apple.com/us/app/delta-strike-free-first-assault/id722979669?ls=1&mt=8" );
		if(name == "Available on Windows Store")
			Application.OpenURL( "http://windowsphone.com/s?appid=47ce149d-abd6-41d2-9b3e-9e7777133891" );
	}
}
