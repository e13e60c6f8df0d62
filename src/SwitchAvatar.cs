/*
 * After each scene load, players with neither the full version nor ad removal get simpler menus.
 * Text labels are hidden on scenes 2 to 5, and AvatarFree is shown in place of Avatar on scenes 3
 * and 4. Other scene indices are left untouched.
 */
using UnityEngine;

[System.Serializable]
public class SwitchAvatar : MonoBehaviour
{
	//if player is not premium, turn off elements for the menus
	public virtual void OnLevelWasLoaded ( int Level  )
	{
		if (Splash.IsFullVersion == false && Splash.IsAdvertisingRemoved == false)
		{
			if (Level == 2)
				GameObject.Find ("Briefing").guiText.enabled = false;
			
			if (Level == 3)
			{
				GameObject.Find ("Avatar").guiTexture.enabled = false;
				GameObject.Find ("AvatarFree").guiTexture.enabled = true;
				GameObject.Find ("Hangar").guiText.enabled = false;
				GameObject.Find ("Title").guiText.enabled = false;
			}
			
			if (Level == 4)
			{
				GameObject.Find ("Avatar").guiTexture.enabled = false;
				GameObject.Find ("AvatarFree").guiTexture.enabled = true;
				GameObject.Find ("Pilot").guiText.enabled = false;
				GameObject.Find ("Title").guiText.enabled = false;
			}
			
			if (Level == 5)
				GameObject.Find ("Status").guiText.enabled = false;
		}
	}
}
