using UnityEngine;

//About! When the text 'delta strike' is clicked, shows up some info about the game
[System.Serializable]
public class About : MonoBehaviour {
	
	//Show about menu if true, hide if false
	private bool ShowAbout;

	public virtual void OnMouseDown() {
		ShowAboutText();
	}
	
	//Control the about text positions
	public virtual void ShowAboutText() {
		bool AndroidOrWebPlayer = true;

		// ShowAbout flips on each call; false means the text is hidden, so this branch shows it.
		if(ShowAbout == false) { //Show
			//Disable everything and place the about text and background
			GameObject.Find("Start").guiTexture.enabled = false;
			GameObject.Find("Continue").guiTexture.enabled = false;
			GameObject.Find("MoreGames").guiTexture.enabled = false;
			GameObject.Find("Title").guiTexture.enabled = false;
			GameObject.Find("Available on Android").guiTexture.enabled = false;
			GameObject.Find("Available on Blackberry").guiTexture.enabled = false;
			GameObject.Find("Available on iOS").guiTexture.enabled = false;
			GameObject.Find("Available on Windows Store").guiTexture.enabled = false;
			// The version is read from Splash.VersionNumber each time the text is shown.
			GameObject.Find("TitleVersion").guiText.text = "Delta Strike " + Splash.VersionNumber;
			GameObject.Find("TitleVersion").guiText.enabled = true;
			GameObject.Find("AboutText").guiText.enabled = true;
			GameObject.Find("AboutText").guiText.text = "Copyright 2013 by Norvanor." +
				"\n All rights reserved." +
				"\n For more information or help," +
				"\n please go to: contact@studio.example " +
				"\n\nCredits: " +
				"\nMusic by Sam Rivers and " +
				"\nAlex Moore.";
		}
		
		else { //Hide
			// Uses the same Start/Continue rule as StartGame.Start.
			if(StartGame.IsFirstLaunch == true) { //Show Start
				GameObject.Find("Start").guiTexture.enabled = true;
				GameObject.Find("Continue").guiTexture.enabled = false;
			}
				
			else { //Or, show continue
				GameObject.Find("Start").guiTexture.enabled = false;
				GameObject.Find("Continue").guiTexture.enabled = true;
			}
			
			//Disable everything, and place the background and title back
			GameObject.Find("TitleVersion").guiText.enabled = false;
			GameObject.Find("AboutText").guiText.enabled = false;
			GameObject.Find("Title").guiTexture.enabled = true;
			
			// AndroidOrWebPlayer is the constant true. Store badges come back only in the web
			// player; otherwise MoreGames returns unless third party, matching MarketLinks.Start
			// and MoreGames.Start.
			if(Splash.IsWebPlayer == AndroidOrWebPlayer) {
				bool CheckIfEnabled = true;

				this.CheckTextures(CheckIfEnabled);
			}
			
			else if(Splash.IsThirdParty == false)
				GameObject.Find("MoreGames").guiTexture.enabled = true;
		}
		
		ShowAbout = !ShowAbout;
		
		// GUIText positions are viewport units (0 to 1), so each toggle resets the text to
		// mid-screen for Update to raise it again.
		float CasMaisUmaAlturaPraOTexto = 0.5f;		
		Vector3 NossaMaisNovaPosicao = new Vector3(GameObject.Find("AboutText").transform.position.x,
													CasMaisUmaAlturaPraOTexto, 
													GameObject.Find("AboutText").transform.position.z);
		
		//New height for about text
		GameObject.Find("AboutText").transform.position = NossaMaisNovaPosicao;
	}
		
	void CheckTextures(bool IsEnabled) {
		//Conditionally shows a bunch of textures
		GameObject.Find("Available on Android").guiTexture.enabled = IsEnabled;
		GameObject.Find("Available on Blackberry").guiTexture.enabled = IsEnabled;
		GameObject.Find("Available on iOS").guiTexture.enabled = IsEnabled;
		GameObject.Find("Available on Windows Store").guiTexture.enabled = IsEnabled;
	}		
	
	//Raises the about text
	public virtual void Update() {
		// The text rises 0.0005 per frame, even while hidden. At 60 fps that is 0.03 per second,
		// so going from 0.5 to the top edge at 1.0 takes about 17 s.
		float AltDois = GameObject.Find("AboutText").transform.position.y + 0.0005f;
		Vector3 MaisUmaNovaPosicao = new Vector3(GameObject.Find("AboutText").transform.position.x,
													AltDois, 
													GameObject.Find("AboutText").transform.position.z);
		
		GameObject.Find("AboutText").transform.position = MaisUmaNovaPosicao;
	}
}
