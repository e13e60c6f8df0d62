/*
 * Handles clicks on three objects of the quit dialog, chosen by this object's name. "Quit" shows
 * the confirmation, "Cancel" hides it, and "QuitConf" restores normal time and effect pitch and
 * then loads scene 1.
 */
using System;
using UnityEngine;

[Serializable]
public class QuitButton : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		if (base.gameObject.name == "Quit")
		{
			this.ShowConfirmation();
		}
		if (base.gameObject.name == "Cancel")
		{
			this.HideConfirmation();
		}
		if (base.gameObject.name == "QuitConf")
		{
			this.Quit();
		}
	}

	public virtual void Quit()
	{
		// Pausing sets timeScale near zero and effect pitch to zero, so both are reset before the
		// scene is left.
		Time.timeScale = 1f;
		int i = 0;
		int length;
		for (length = GameObject.FindGameObjectsWithTag("2DSoundFX").Length; i < length; i++)
		{
			GameObject soundFX = GameObject.FindGameObjectsWithTag("2DSoundFX")[i];
			soundFX.audio.pitch = 1f;
		}
		// Shows the device's busy indicator while scene index 1 loads.
		Handheld.StartActivityIndicator();
		Application.LoadLevel(1);
	}

	public virtual void ShowConfirmation()
	{
		GameObject.Find("QuitConfirmation").guiTexture.enabled = true;
		GameObject.Find("AreYouSure").guiText.enabled = true;
		GameObject.Find("Cancel").guiTexture.enabled = true;
		GameObject.Find("QuitConf").guiTexture.enabled = true;
		GameObject.Find("QuitLevel").guiText.enabled = true;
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
