/*
 * Toggles the pause state, held in the static IsPauseMenu, from a touch release on this button or
 * from a mouse release on the web player, and PauseMenu applies that state to the scene. It shows
 * the pause menu group that matches the platform (web, touch, or Moga controller) and hides the
 * others. It also freezes or restores Time.timeScale, and mutes or restores the music, the tagged
 * 2D sound effects and the player's audio according to the Music and SoundFX settings. Start
 * resets the flag to false and applies it once, so the game starts unpaused.
 */
using System;
using UnityEngine;

[Serializable]
public class PauseButton : MonoBehaviour
{
	[NonSerialized]
	public static bool IsPauseMenu;

	private Transform ThePlayer;

	/// <summary>
	/// Index 0 is shown while paused and index 1 while running.
	/// </summary>
	public Texture[] ChangeIcon;

	public virtual void Start()
	{
		// Requires an object tagged ThePlayer that has an audio source. It is cached here because
		// PauseMenu uses it on every toggle.
		this.ThePlayer = GameObject.FindWithTag("ThePlayer").transform;
		PauseButton.IsPauseMenu = false;
		this.PauseMenu();
	}

	public virtual void Update()
	{
		if (!Splash.IsWebPlayer)
		{
			// Touch input is handled only off the web player, and OnMouseUp acts only on it, so
			// each platform toggles through just one of the two paths.
			int i = 0;
			Touch[] touches = Input.touches;
			for (int length = touches.Length; i < length; i++)
			{
				Touch touch = touches[i];
				switch (touch.phase)
				{
				// Only the release of a touch that lands on this button's texture counts. Each
				// such touch toggles once, so two touches ending on the button in the same frame
				// cancel out.
				case TouchPhase.Ended:
					if (base.guiTexture.HitTest(touch.position))
					{
						PauseButton.IsPauseMenu = !PauseButton.IsPauseMenu;
						this.PauseMenu();
					}
					break;
				}
			}
		}
	}

	public virtual void OnMouseUp()
	{
		if (Splash.IsWebPlayer == true)
		{
			PauseButton.IsPauseMenu = !PauseButton.IsPauseMenu;
			this.PauseMenu();
		}
	}

	public virtual void PauseMenu()
	{
		if (Splash.IsWebPlayer == true)
		{
			foreach (GameObject webTexture in GameObject.FindGameObjectsWithTag("PMWebTextures"))
			{
				webTexture.guiTexture.enabled = PauseButton.IsPauseMenu;
			}
			foreach (GameObject webText in GameObject.FindGameObjectsWithTag("PMWebText"))
			{
				webText.guiText.enabled = PauseButton.IsPauseMenu;
			}
		}
		else if (!Controls.IsMogaController)
		{
			// Touch devices without a Moga controller show the touch menu and hide the web menu
			// and all Moga controller help.
			foreach (GameObject touchTexture in GameObject.FindGameObjectsWithTag("PMTouchTextures"))
			{
				touchTexture.guiTexture.enabled = PauseButton.IsPauseMenu;
			}
			foreach (GameObject touchText in GameObject.FindGameObjectsWithTag("PMTouchText"))
			{
				touchText.guiText.enabled = PauseButton.IsPauseMenu;
			}
			foreach (GameObject webTexture in GameObject.FindGameObjectsWithTag("PMWebTextures"))
			{
				webTexture.guiTexture.enabled = false;
			}
			foreach (GameObject webText in GameObject.FindGameObjectsWithTag("PMWebText"))
			{
				webText.guiText.enabled = false;
			}
			GameObject.Find("Moga Controls").guiText.enabled = false;
			GameObject.Find("MogaPocketTuto").guiTexture.enabled = false;
			GameObject.Find("MogaProTuto").guiTexture.enabled = false;
		}
		else
		{
			// With a Moga controller, the web menu items are shown together with the "Moga
			// Controls" label, and the touch menu is hidden.
			foreach (GameObject webTexture in GameObject.FindGameObjectsWithTag("PMWebTextures"))
			{
				webTexture.guiTexture.enabled = PauseButton.IsPauseMenu;
			}
			foreach (GameObject webText in GameObject.FindGameObjectsWithTag("PMWebText"))
			{
				webText.guiText.enabled = PauseButton.IsPauseMenu;
			}
			GameObject.Find("Moga Controls").guiText.enabled = PauseButton.IsPauseMenu;
			// The Moga tutorial images are forced off only when the menu closes; when it opens
			// they keep their current state.
			if (!GameObject.Find("Moga Controls").guiText.enabled)
			{
				GameObject.Find("MogaPocketTuto").guiTexture.enabled = false;
				GameObject.Find("MogaProTuto").guiTexture.enabled = false;
			}
			foreach (GameObject touchTexture in GameObject.FindGameObjectsWithTag("PMTouchTextures"))
			{
				touchTexture.guiTexture.enabled = false;
			}
			foreach (GameObject touchText in GameObject.FindGameObjectsWithTag("PMTouchText"))
			{
				touchText.guiText.enabled = false;
			}
		}
		if (PauseButton.IsPauseMenu == true)
		{
			base.guiTexture.texture = this.ChangeIcon[0];
			// A very small nonzero scale slows all time-based motion to near stillness while
			// paused.
			Time.timeScale = 1E-06f;
			// Requires a music object named "Musik(Clone)". Pausing silences the tagged effects
			// and the player and zeroes their volume and pitch, whatever the settings are.
			GameObject.Find("Musik(Clone)").audio.mute = true;
			foreach (GameObject soundFX in GameObject.FindGameObjectsWithTag("2DSoundFX"))
			{
				soundFX.audio.mute = true;
				soundFX.audio.volume = 0f;
				soundFX.audio.pitch = 0f;
			}
			this.ThePlayer.audio.mute = true;
			this.ThePlayer.audio.volume = 0f;
			this.ThePlayer.audio.pitch = 0f;
		}
		else
		{
			base.guiTexture.texture = this.ChangeIcon[1];
			Time.timeScale = 1f;
			// On resume, effects and the player stay muted unless the SoundFX setting is on. Pitch
			// is restored to 1 in both cases, because timeScale was just set to 1.
			if (!SoundFX.IsSoundFXOn)
			{
				foreach (GameObject soundFX in GameObject.FindGameObjectsWithTag("2DSoundFX"))
				{
					soundFX.audio.mute = true;
					soundFX.audio.volume = 0f;
					if (Time.timeScale == 1f)
					{
						soundFX.audio.pitch = 1f;
					}
				}
				this.ThePlayer.audio.mute = true;
				this.ThePlayer.audio.volume = 0f;
				if (Time.timeScale == 1f)
				{
					this.ThePlayer.audio.pitch = 1f;
				}
			}
			else
			{
				foreach (GameObject soundFX in GameObject.FindGameObjectsWithTag("2DSoundFX"))
				{
					soundFX.audio.mute = false;
					soundFX.audio.volume = 1f;
					if (Time.timeScale == 1f)
					{
						soundFX.audio.pitch = 1f;
					}
				}
				this.ThePlayer.audio.mute = false;
				this.ThePlayer.audio.volume = 1f;
				if (Time.timeScale == 1f)
				{
					this.ThePlayer.audio.pitch = 1f;
				}
			}
			// Music is unmuted on resume only if the Music setting is on.
			if (Music.IsMusicOn == true)
			{
				GameObject.Find("Musik(Clone)").audio.mute = false;
			}
			else
			{
				GameObject.Find("Musik(Clone)").audio.mute = true;
			}
		}
		// Runs on both pause and resume, so a quit dialog left open is closed whenever the pause
		// state changes.
		this.HideConfirmation();
	}

	public virtual void HideConfirmation()
	{
		GameObject.Find("QuitConfirmation").guiTexture.enabled = false;
		GameObject.Find("AreYouSure").guiText.enabled = false;
		GameObject.Find("Cancel").guiTexture.enabled = false;
		GameObject.Find("QuitConf").guiTexture.enabled = false;
		GameObject.Find("QuitLevel").guiText.enabled = false;
	}
}
