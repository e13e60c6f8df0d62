using UnityEngine;
using System.Collections;

/// <summary>
/// What the pilot screen's tiles share. One-point tiles unlock a move, as HalfFlip does (Rolling,
/// Stealth, EagleEye); five-level tiles raise a multiplier, as Agility does (Dexterity,
/// StealthTime, EagleEyeTime). A first press selects the tile, a second spends a point on it.
/// </summary>
[System.Serializable]
public abstract class SkillTile : MonoBehaviour
{
	//the multiplier of each level of a five-level tile, the same literals Agility gives
	protected static readonly float[] Multipliers = { 1f, 1.05f, 1.1f, 1.15f, 1.2f, 1.25f };

	//names the tile's objects "<Skill>Contour" and "<Skill>Text"
	protected abstract string Skill { get; }
	protected abstract int MaxLevel { get; }
	//the level, kept in SkillPoints
	protected abstract int Level { get; set; }
	//the row counter the tile spends into
	protected abstract int RowPoints { get; set; }
	//writes MoveName, Description and Controls
	protected abstract void ShowInformation();

	//sets up for on screen the stored level
	public virtual void Start()
	{
		// Writing the level back turns a stored multiplier that is no level into 1, as Agility does.
		Level = Level;
		GameObject.Find(Skill + "Text").guiText.text = Level + "/" + MaxLevel;
	}

	//when clicked it will add a point, replace the old contour with the new one and gives information on the skill
	public virtual void OnMouseDown()
	{
		// The point is spent only if this contour was already on when clicked; Select switches it
		// on after the coroutine has checked it.
		StartCoroutine(AllocatePoint());

		Select();
	}

	//when clicked it will show the information on this skill
	protected void Select()
	{
		// Only one skill contour may be on at a time.
		foreach (GameObject gui in GameObject.FindGameObjectsWithTag("Contour"))
		{
			gui.guiTexture.enabled = false;
		}

		GameObject.Find(Skill + "Contour").guiTexture.enabled = true;
		ShowInformation();
		GameObject.Find("Requirements").guiText.enabled = false;
	}

	//the controls text by platform, as HalfFlip writes it
	protected void ShowControls(string WebPlayer, string Touch, string Moga)
	{
		if (Splash.IsWebPlayer == true)
			GameObject.Find("Controls").guiText.text = WebPlayer;
		else if (Controls.IsMogaController == true)
			GameObject.Find("Controls").guiText.text = Touch + "\n\nMoga Controller:\n" + Moga;
		else
			GameObject.Find("Controls").guiText.text = Touch;
	}

	//allocate a point on this skill
	public virtual IEnumerator AllocatePoint()
	{
		var PC = true;
		//if the contour is on a skill point is able to be added
		if (GameObject.Find(Skill + "Contour").guiTexture.enabled == PC)
		{
			//if the skill is not full yet
			if (Level < MaxLevel)
			{
				//if the player has a point
				if (SkillPoints.AvailableSkillPoints > 0)
				{
					SkillPoints.AvailableSkillPoints = SkillPoints.AvailableSkillPoints - 1;
					RowPoints = RowPoints + 1;
					Level = Level + 1;
					GameObject.Find(Skill + "Text").guiText.text = Level + "/" + MaxLevel;
					GameObject.Find("SkillPointSFX").audio.Play();
				}

				//if they dont have a point, and on webplayer or for sale on their own
				else if (Splash.IsWebPlayer == PC || Splash.IsThirdParty == PC)
				{
					GameObject.Find("AccessDenied").audio.Play();

					GameObject.Find("BoxText").guiText.text = "Not enough Skill Points.";
					GameObject.Find("DimBackGround").guiTexture.enabled = true;
					GameObject.Find("WarningBox").guiTexture.enabled = true;
					GameObject.Find("BoxText").guiText.enabled = true;

					// The warning stays up for 1.5 seconds and then hides itself.
					yield return new WaitForSeconds(1.5f);

					GameObject.Find("DimBackGround").guiTexture.enabled = false;
					GameObject.Find("WarningBox").guiTexture.enabled = false;
					GameObject.Find("BoxText").guiText.enabled = false;
				}
				//otherwise bring up for sale
				else
					BringTheMoney();
			}
		}
	}

	//ask to buy the point
	public virtual void BringTheMoney()
	{
		GameObject.Find("AccessDenied").audio.Play();
		GameObject.Find("UpgradeConfirmation").guiTexture.enabled = true;
		GameObject.Find("UpgradeAircraft").guiText.text = "Not enough skill \npoints";
		GameObject.Find("UpgradeAircraft").guiText.enabled = true;
		GameObject.Find("BuyUpgradeFor").guiText.text = "You don't have enough skill points \nto purchase this upgarde. \n\nWould you like to buy some?";
		GameObject.Find("BuyUpgradeFor").guiText.enabled = true;
		GameObject.Find("MoneyBuy").guiTexture.enabled = true;
		GameObject.Find("Cancel").guiTexture.enabled = true;

		GameObject.Find("DimBackGround").guiTexture.enabled = true;
	}

	//the level of a five-level tile from its multiplier; one that is no level counts as 0
	protected static int LevelOf(float Multiplier)
	{
		return Mathf.Max(0, System.Array.IndexOf(Multipliers, Multiplier));
	}
}
