using UnityEngine;
using System.Collections;

/// <summary>
/// Agility upgrade in five levels, each adding 0.05 to the multiplier: 0/5 is 1.0 and 5/5 is 1.25.
/// </summary>
[System.Serializable]
public class Agility : MonoBehaviour
{
	//sets up for on screen about agility
	public virtual void Start()
	{
	SetStart();
	}
	
	
	//when clicked it will add a point, replace the old contour with the new one and gives information on agility
public virtual void OnMouseDown() 
	{	
	// The coroutine starts before SelectAgility, and its check of the contour runs right away,
	// against the old state. So the first click only selects the skill, and a second click spends
	// a point.
	StartCoroutine (AllocatePoint());
	
	SelectAgility();
	}
	
	//when clicked it will show the information on this skill
	public virtual void SelectAgility()
	{
		// Only one skill contour may be on at a time.
		foreach (GameObject gui in GameObject.FindGameObjectsWithTag("Contour"))
		{
			gui.guiTexture.enabled = false;
		}
		
		GameObject.Find("AgilityContour").guiTexture.enabled = true;
		GameObject.Find("MoveName").guiText.text = "Agility";
		GameObject.Find("Description").guiText.text = "Modification to the wings and tail allows you to move \nfaster horizontally and vertically.";
		GameObject.Find ("Controls").guiText.text = "5% upgrade each point.";
		GameObject.Find("Requirements").guiText.enabled = false;
	}

//allocate a point on this skill
public virtual IEnumerator AllocatePoint()
	{
		var PC = true;
		//if the contour is on a skill point is able to be added
		if (GameObject.Find("AgilityContour").guiTexture.enabled == PC)
		{
			//if the number is not maxed out
			if (GameObject.Find ("AgilityText").guiText.text != "5/5")
			{
				//if the player has a point
				if (SkillPoints.AvailableSkillPoints > 0)
				{
					SkillPoints.AvailableSkillPoints = SkillPoints.AvailableSkillPoints - 1;
					SkillPoints.PointsInBasic = SkillPoints.PointsInBasic + 1;
					 GameObject.Find("SkillPointSFX").audio.Play();
					
					// Checks run from highest to lowest so that each raised label is not matched
					// again by the next check. In ascending order, one click would fill the bar.
					if (GameObject.Find("AgilityText").guiText.text == "4/5")
					{
						GameObject.Find("AgilityText").guiText.text = "5/5";
						SkillPoints.Agility = 1.25f;
					}
					
					if (GameObject.Find("AgilityText").guiText.text == "3/5")
					{
						GameObject.Find("AgilityText").guiText.text = "4/5";
						SkillPoints.Agility = 1.2f;
					}
					
					if (GameObject.Find("AgilityText").guiText.text == "2/5")
					{
						GameObject.Find("AgilityText").guiText.text = "3/5";
						SkillPoints.Agility = 1.15f;
					}
					
					if (GameObject.Find("AgilityText").guiText.text == "1/5")
					{
						GameObject.Find("AgilityText").guiText.text = "2/5";
						SkillPoints.Agility = 1.1f;
					}
					
					if (GameObject.Find("AgilityText").guiText.text == "0/5")
					{
						GameObject.Find("AgilityText").guiText.text = "1/5";
						SkillPoints.Agility = 1.05f;
					}
					
				}
				
				//if they dont have a point, and on webplayer or for sale on their own
				else if (Splash.IsWebPlayer == PC || Splash.IsThirdParty == PC)
				{
				GameObject.Find ("AccessDenied").audio.Play();
					
					GameObject.Find ("BoxText").guiText.text = "Not enough Skill Points.";
					GameObject.Find ("DimBackGround").guiTexture.enabled = true;
					GameObject.Find ("WarningBox").guiTexture.enabled = true;
					GameObject.Find ("BoxText").guiText.enabled = true;
					
					// The warning stays up for 1.5 seconds and then hides itself.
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
	
		// Exact float comparison works here because these are the same literals AllocatePoint
		// assigns.
		if (SkillPoints.Agility == 1.05f)
		{
			GameObject.Find("AgilityText").guiText.text = "1/5";
		}
		
		if (SkillPoints.Agility == 1.10f)
		{
			GameObject.Find("AgilityText").guiText.text = "2/5";
		}
		
		if (SkillPoints.Agility == 1.15f)
		{
			GameObject.Find("AgilityText").guiText.text = "3/5";
		}
		
		if (SkillPoints.Agility == 1.2f)
		{
			GameObject.Find("AgilityText").guiText.text = "4/5";
		}
		
		if (SkillPoints.Agility == 1.25f)
		{
			GameObject.Find("AgilityText").guiText.text = "5/5";
		}
		//if the text value says this, the skill has not been earned
		if (GameObject.Find("AgilityText").guiText.text == "0/5")
			SkillPoints.Agility = 1;
	}
	
	//ask to buy the point
	public virtual void BringTheMoney()
	{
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
