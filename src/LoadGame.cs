/*
 * Restores saved game state at scene start by copying values from PlayerPrefs into static fields
 * on other game classes, so those classes see the saved settings, unlocks, upgrade levels,
 * progress and skill data without reading storage themselves. Start gates the whole restore on one
 * marker key, and Loading then runs a flat list of independent reads in which no assignment
 * depends on another.
 */
using UnityEngine;

[System.Serializable]
public class LoadGame : MonoBehaviour
{	
	
	/// <summary>
	/// Unity calls this once before the first frame. The restore runs only if the IsFirstLaunch key
	/// exists; when it has never been written, nothing is read and every static field set in
	/// Loading keeps the value it already held.
	/// </summary>
	public virtual void Start()
	{
		if (PlayerPrefs.HasKey("IsFirstLaunch")) 
			Loading();				
	}	
	
	
	/// <summary>
	/// Each line reads one key into one static field. The key strings must match the keys used when
	/// the values were written exactly; a mismatched key raises no error, and GetInt or GetFloat
	/// then simply yields 0 for it.
	/// </summary>
	public virtual void Loading ()
    {
    	// Booleans are stored as integers and only a stored 1 becomes true, so 1 gives true while
    	// 0, a missing key or any other number such as 2 gives false.
    	StartGame.IsFirstLaunch					= PlayerPrefs.GetInt("IsFirstLaunch") == 1 ? true : false;
       	Music.IsMusicOn							= PlayerPrefs.GetInt("IsMusicOn") == 1 ? true : false;
        SoundFX.IsSoundFXOn						= PlayerPrefs.GetInt("IsSoundFXOn") == 1 ? true : false;
       	Controls.IsAccelerometer				= PlayerPrefs.GetInt("IsAccelerometer") == 1 ? true : false;
        Controls.InvertY						= PlayerPrefs.GetInt("InvertY") == 1 ? true : false;
        NextButton.isStageCompleted					= PlayerPrefs.GetInt("isStageCompleted") == 1 ? true : false;        
        // The aircraft lock flags follow the same 1-means-true rule, so an absent key reads as
        // false for each of them.
        NextButton.IsP38Locked						= PlayerPrefs.GetInt("IsP38Locked") == 1 ? true : false;
        NextButton.IsF14Locked						= PlayerPrefs.GetInt("IsF14Locked") == 1 ? true : false;
        NextButton.IsF16Locked						= PlayerPrefs.GetInt("IsF16Locked") == 1 ? true : false;
        NextButton.IsF22Locked						= PlayerPrefs.GetInt("IsF22Locked") == 1 ? true : false;
        NextButton.IsHarrierLocked					= PlayerPrefs.GetInt("IsHarrierLocked") == 1 ? true : false;
		NextButton.IsStealthFighterLocked				= PlayerPrefs.GetInt("IsStealthFighterLocked") == 1 ? true : false;
		NextButton.IsA10Locked						= PlayerPrefs.GetInt("IsA10Locked") == 1 ? true : false;
		NextButton.IsS37Locked						= PlayerPrefs.GetInt("IsS37Locked") == 1 ? true : false;
		SkillPoints.UnlockHalfFlip				= PlayerPrefs.GetInt("UnlockHalfFlip") == 1 ? true : false;
		SkillPoints.UnlockRolling				= PlayerPrefs.GetInt("UnlockRolling") == 1 ? true : false;
		SkillPoints.UnlockStealth				= PlayerPrefs.GetInt("UnlockStealth") == 1 ? true : false;
		SkillPoints.UnlockEagleEye				= PlayerPrefs.GetInt("UnlockEagleEye") == 1 ? true : false;			
        // The key here is AlreadyShared, not the field name IsAlreadyShared, so code that saves
        // this flag has to use that same key string.
        Splash.IsAlreadyShared					= PlayerPrefs.GetInt("AlreadyShared") == 1 ? true : false;				
        Splash.IsAdvertisingRemoved				= PlayerPrefs.GetInt("IsAdvertisingRemoved") == 1 ? true : false;				        
        // Integer values are taken as stored with no range check, so a missing key yields 0 for
        // the selected plane, stage, earnings, retry level and player level.
        InstPlayer.SelectedPlane			 	= PlayerPrefs.GetInt("SelectedPlane");
        Dialog.CurrentStage						= PlayerPrefs.GetInt("CurrentStage");
        Earnings.TotalEarnings					= PlayerPrefs.GetInt("TotalEarnings");
        LevelManager.RetryLevel						= PlayerPrefs.GetInt("RetryLevel");
        XP.PlayerLevel							= PlayerPrefs.GetInt("PlayerLevel");
        // ExperiencePoints is read from the key XP rather than a key matching its own name.
        XP.ExperiencePoints								= PlayerPrefs.GetInt("XP");
        // Upgrade levels are kept in separate keys per aircraft and per stat: nine aircraft each
        // under AccelerationBuy, HandlingBuy and TopSpeedBuy.
        AccelerationBuy.SpitFireAccelerationLevel			= PlayerPrefs.GetInt("SpitFireAccelerationLevel");
        AccelerationBuy.P38AccelerationLevel				= PlayerPrefs.GetInt("P38AccelerationLevel");
        AccelerationBuy.A10AccelerationLevel				= PlayerPrefs.GetInt("A10AccelerationLevel");
       	AccelerationBuy.HarrierAccelerationLevel			= PlayerPrefs.GetInt("HarrierAccelerationLevel");
        AccelerationBuy.F14AccelerationLevel				= PlayerPrefs.GetInt("F14AccelerationLevel");
        AccelerationBuy.F16AccelerationLevel				= PlayerPrefs.GetInt("F16AccelerationLevel");
        AccelerationBuy.F22AccelerationLevel				= PlayerPrefs.GetInt("F22AccelerationLevel");
        AccelerationBuy.S37AccelerationLevel				= PlayerPrefs.GetInt("S37AccelerationLevel");
        AccelerationBuy.StealthFighterAccelerationLevel		= PlayerPrefs.GetInt("StealthFighterAccelerationLevel");
        HandlingBuy.SpitFireHandlingLevel			 		= PlayerPrefs.GetInt("SpitFireHandlingLevel");
        HandlingBuy.P38HandlingLevel				 		= PlayerPrefs.GetInt("P38HandlingLevel");
        HandlingBuy.A10HandlingLevel				 		= PlayerPrefs.GetInt("A10HandlingLevel");
        HandlingBuy.HarrierHandlingLevel			 		= PlayerPrefs.GetInt("HarrierHandlingLevel");
        HandlingBuy.F14HandlingLevel				 		= PlayerPrefs.GetInt("F14HandlingLevel");
        HandlingBuy.F16HandlingLevel				 		= PlayerPrefs.GetInt("F16HandlingLevel");
        HandlingBuy.F22HandlingLevel				 		= PlayerPrefs.GetInt("F22HandlingLevel");
        HandlingBuy.S37HandlingLevel				 		= PlayerPrefs.GetInt("S37HandlingLevel");
        HandlingBuy.StealthFighterHandlingLevel 	 		= PlayerPrefs.GetInt("StealthFighterHandlingLevel");
        TopSpeedBuy.SpitFireTopSpeedLevel			 		= PlayerPrefs.GetInt("SpitFireTopSpeedLevel");
        TopSpeedBuy.P38TopSpeedLevel				 		= PlayerPrefs.GetInt("P38TopSpeedLevel");
        TopSpeedBuy.A10TopSpeedLevel				 		= PlayerPrefs.GetInt("A10TopSpeedLevel");
        TopSpeedBuy.HarrierTopSpeedLevel			 		= PlayerPrefs.GetInt("HarrierTopSpeedLevel");
        TopSpeedBuy.F14TopSpeedLevel				 		= PlayerPrefs.GetInt("F14TopSpeedLevel");
        TopSpeedBuy.F16TopSpeedLevel				 		= PlayerPrefs.GetInt("F16TopSpeedLevel");
        TopSpeedBuy.F22TopSpeedLevel				 		= PlayerPrefs.GetInt("F22TopSpeedLevel");
        TopSpeedBuy.S37TopSpeedLevel				 		= PlayerPrefs.GetInt("S37TopSpeedLevel");
        TopSpeedBuy.StealthFighterTopSpeedLevel 	 		= PlayerPrefs.GetInt("StealthFighterTopSpeedLevel");
        SkillPoints.TotalSkillPoints			 	 		= PlayerPrefs.GetInt("TotalSkillPoints");
        // AvailableSkillPoints comes from the key SkillPoints, while TotalSkillPoints has its own
        // key, so the two counts are restored independently of each other.
        SkillPoints.AvailableSkillPoints			 	 		= PlayerPrefs.GetInt("SkillPoints");
		SkillPoints.PointsInBasic				 	 		= PlayerPrefs.GetInt("PointsInBasic");
		SkillPoints.PointsInTechnical			 	 		= PlayerPrefs.GetInt("PointsInTechnical");
		SkillPoints.PointsInExpert				 	 		= PlayerPrefs.GetInt("PointsInExpert");
		SkillPoints.PointsInElite				 	 		= PlayerPrefs.GetInt("PointsInElite");
        // Float settings become 0 when their key is absent, so a missing sensitivity, angle or
        // skill timer restores as 0 rather than any starting value the field had.
        Controls.AccSensitivity					 	 		= PlayerPrefs.GetFloat("AccSensitivity");
        Controls.AccUpDownAngle					 	 		= PlayerPrefs.GetFloat("AccUpDownAngle");
        SkillPoints.Agility						 	 		= PlayerPrefs.GetFloat("Agility");
        SkillPoints.Dexterity					 	 		= PlayerPrefs.GetFloat("Dexterity");
        SkillPoints.StealthTime					 	 		= PlayerPrefs.GetFloat("StealthTime");
        SkillPoints.EagleEyeTime				 	 		= PlayerPrefs.GetFloat("EagleEyeTime");
        XP.XPBarWidth							 	 		= PlayerPrefs.GetFloat("XPBarWidth");
        // Strings are copied as stored, with no check that the colour or title is one the game
        // recognises.
        PlaneTexture.SelectedColor					 		= PlayerPrefs.GetString("SelectedColor");
        XP.CurrentTitle							 	 		= PlayerPrefs.GetString("CurrentTitle");
    }
}
