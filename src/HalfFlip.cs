using UnityEngine;
using System.Collections;

/// <summary>
/// Half Flip unlocks with a single point, shown as 0/1 or 1/1.
/// </summary>
[System.Serializable]
public class HalfFlip : MonoBehaviour
{
	
	public virtual void Start()
	{
		// The controls text depends on platform: mouse on the web player, an extra controller
		// section when IsMogaController is set, otherwise touch and joystick.
		var PC = true;
		SetStart();
		
		
		if (Splash.IsWebPlayer == PC)
			GameObject.Find ("Controls").guiText.text = "Hold the left or right mouse button to perform.";
		
		else if (Controls.IsMogaController == PC)
			GameObject.Find ("Controls").guiText.text = "Accelerometer Controls: \nHold the left or right side of the screen to perform.\n\nJoystick Controls:\nHold left or right, with the right joystick.\n\nMoga Controller:\nHold L1 or R1 to perform.";
		else
		GameObject.Find ("Controls").guiText.text = "Accelerometer Controls: \nHold the left or right side of the screen to perform.\n\nJoystick Controls:\nHold left or right, with the right joystick.";
		GameObject.Find("Requirements").guiText.enabled = false;
	}
	
	
	//when clicked it will add a point, replace the old contour with the new one and gives information on the half flip
public virtual void OnMouseDown() 
	{		
		// The point is spent only if this contour was already on when clicked; SelectHalfFlip
		// switches it on after the coroutine has checked it.
		StartCoroutine (AllocatePoint());
		
		SelectHalfFlip();
	}
	
	// a duplicate of the start method, for when clciked it will reset the informtion
	public virtual void SelectHalfFlip()
	{
		var PC = true;
		foreach (GameObject gui in GameObject.FindGameObjectsWithTag("Contour"))
		{
			gui.guiTexture.enabled = false;
		}
		
		GameObject.Find("HalfFlipContour").guiTexture.enabled = true;
		GameObject.Find("MoveName").guiText.text = "Half Flip";
		GameObject.Find("Description").guiText.text = "This new skill allows you to protect the wings during a \ncurve or avoid obstacles by placing the aircraft vertically.";
		
		if (Splash.IsWebPlayer == PC)
			GameObject.Find ("Controls").guiText.text = "Hold the left or right mouse button to perform.";
		else if (Controls.IsMogaController == PC)
			GameObject.Find ("Controls").guiText.text = "Accelerometer Controls: \nHold the left or right side of the screen to perform.\n\nJoystick Controls:\nHold left or right, with the right joystick.\n\nMoga Controller:\nHold L1 or R1 to perform.";
		else
		GameObject.Find ("Controls").guiText.text = "Accelerometer Controls: \nHold the left or right side of the screen to perform.\n\nJoystick Controls:\nHold left or right, with the right joystick.";
		GameObject.Find("Requirements").guiText.enabled = false;
	}

	//allocate a point on this skill
public virtual IEnumerator AllocatePoint()
	{
		var PC = true;
	
		//if the contour is on a skill point is able to be added
		if (GameObject.Find("HalfFlipContour").guiTexture.enabled == PC)
		{
			//if the skill is not unlocked yet
			if (SkillPoints.UnlockHalfFlip == false)
			{
				//if the player has a point
				if (SkillPoints.AvailableSkillPoints > 0)
				{
					SkillPoints.AvailableSkillPoints = SkillPoints.AvailableSkillPoints - 1;
					SkillPoints.PointsInBasic = SkillPoints.PointsInBasic + 1;
					// The unlock flag and the label are set together, so SetStart shows 1/1 on the
					// next load.
					SkillPoints.UnlockHalfFlip = true;
					GameObject.Find("HalfFlipText").guiText.text = "1/1";
					GameObject.Find("SkillPointSFX").audio.Play();
					
				}
				
				//if they dont have a point, and on webplayer or for sale on their own
				else if (Splash.IsWebPlayer == PC || Splash.IsThirdParty == PC)
				{
				GameObject.Find ("AccessDenied").audio.Play();
					
					GameObject.Find ("BoxText").guiText.text = "Not enough Skill Points.";
					GameObject.Find ("DimBackGround").guiTexture.enabled = true;
					GameObject.Find ("WarningBox").guiTexture.enabled = true;
					GameObject.Find ("BoxText").guiText.enabled = true;
					
					// This wait is the only reason AllocatePoint is a coroutine.
					yield return new WaitForSeconds(1.5f);
					
					GameObject.Find ("DimBackGround").guiTexture.enabled = false;
					GameObject.Find ("WarningBox").guiTexture.enabled = false;
					GameObject.Find ("BoxText").guiText.enabled = false;
				}
				//otherwise bring up for sale
				else
				BringTheMoney();
			}
			
		}
	}
	
	//information source for this skill
	public virtual void SetStart()
	{
		var PC = true;
		
		// Only the unlocked state is written; the locked label text comes from the scene.
		if (SkillPoints.UnlockHalfFlip == PC)
		{
			GameObject.Find("HalfFlipText").guiText.text = "1/1";
		}
		
		
	}
	
	//ask to buy the point
	public virtual void BringTheMoney()
	{
	// Opens the buy-points dialog with a dimmed background. The MoneyBuy and Cancel buttons are
	// left to close it.
	GameObject.Find ("AccessDenied").audio.Play();
		GameObject.Find("UpgradeConfirmation").guiTexture.enabled = true;
		GameObject.Find("UpgradeAircraft").guiText.text = "Not enough skill \npoints";
		GameObject.Find("UpgradeAircraft").guiText.enabled = true;
		GameObject.Find("BuyUpgradeFor").guiText.text = "You don't have enough skill points \nto purchase this upgarde. \n\nWould you like to buy some?";
		GameObject.Find("BuyUpgradeFor").guiText.enabled = true;
		GameObject.Find("MoneyBuy").guiTexture.enabled = true;
		GameObject.Find("Cancel").guiTexture.enabled = true;
		
		GameObject.Find("DimBackGround").guiTexture.enabled = true;
	}
}
