/*
 * Copies the game's progress and settings from static fields spread across many other classes into
 * Unity's PlayerPrefs, under fixed string keys. The two Unity lifecycle handlers both call Saving,
 * so the same full snapshot is written whenever either of them runs. Flags are stored as ints (1
 * for true, 0 for false), counts and levels as ints, tuning values as floats and two names as
 * strings. Code that loads these values must use the same key strings and the same types, because
 * PlayerPrefs stores each value under its key as an int, float or string.
 */
using UnityEngine;

[System.Serializable]
public class SaveGame : MonoBehaviour
{
	/// <summary>
	/// Unity calls this when the application quits, so the latest state is written before shutdown.
	/// </summary>
	public virtual void OnApplicationQuit (  )
{
		Saving (  ) ;
		
	}

	/// <summary>
	/// Uses Unity's pause message name and saves the same snapshot as on quit. On platforms where
	/// the app can be stopped while in the background, this is the chance to keep progress.
	/// </summary>
	public virtual void OnApplicationPause (  )
{
		Saving (  ) ;
		
	}

	/// <summary>
	/// Writes every value each time it runs and overwrites the previous entry for each key. It
	/// keeps no record of what changed, so the order of the calls does not matter. It is virtual,
	/// so a subclass can replace or extend what is saved.
	/// </summary>
	public virtual void Saving (  )
{
		// PlayerPrefs has no bool setter, so each flag becomes an int. For example,
		// Music.IsMusicOn == true stores "IsMusicOn" = 1, and false stores 0.
		PlayerPrefs . SetInt ( "IsFirstLaunch", StartGame . IsFirstLaunch  ?  1  :  0 ) ;
		PlayerPrefs . SetInt ( "IsMusicOn", Music . IsMusicOn  ?  1  :  0 ) ;
		PlayerPrefs . SetInt ( "IsSoundFXOn", SoundFX . IsSoundFXOn  ?  1  :  0 ) ;
		PlayerPrefs . SetInt ( "IsAccelerometer", Controls . IsAccelerometer  ?  1  :  0 ) ;
		PlayerPrefs . SetInt ( "InvertY", Controls . InvertY  ?  1  :  0 ) ;
		
		// Stage completion and the per-plane lock flags all come from static fields on NextButton.
		PlayerPrefs . SetInt ( "isStageCompleted", NextButton . isStageCompleted  ?  1  :  0 ) ;
		PlayerPrefs . SetInt ( "IsP38Locked", NextButton . IsP38Locked  ?  1  :  0 ) ;
		PlayerPrefs . SetInt ( "IsF14Locked", NextButton . IsF14Locked  ?  1  :  0 ) ;
		PlayerPrefs . SetInt ( "IsF16Locked", NextButton . IsF16Locked  ?  1  :  0 ) ;
		PlayerPrefs . SetInt ( "IsF22Locked", NextButton . IsF22Locked  ?  1  :  0 ) ;
		PlayerPrefs . SetInt ( "IsHarrierLocked", NextButton . IsHarrierLocked  ?  1  :  0 ) ;
		PlayerPrefs . SetInt ( "IsStealthFighterLocked", NextButton . IsStealthFighterLocked  ?  1  :  0 ) ;
		PlayerPrefs . SetInt ( "IsA10Locked", NextButton . IsA10Locked  ?  1  :  0 ) ;
		PlayerPrefs . SetInt ( "IsS37Locked", NextButton . IsS37Locked  ?  1  :  0 ) ;
		
		PlayerPrefs . SetInt ( "UnlockHalfFlip", SkillPoints . UnlockHalfFlip  ?  1  :  0 ) ;
		PlayerPrefs . SetInt ( "UnlockRolling", SkillPoints . UnlockRolling  ?  1  :  0 ) ;
		PlayerPrefs . SetInt ( "UnlockStealth", SkillPoints . UnlockStealth  ?  1  :  0 ) ;
		PlayerPrefs . SetInt ( "UnlockEagleEye", SkillPoints . UnlockEagleEye  ?  1  :  0 ) ;
		
		// The key names here differ from the field names: IsAlreadyShared is stored under
		// "AlreadyShared". A loader must use the key string, not the field name.
		PlayerPrefs . SetInt ( "AlreadyShared", Splash . IsAlreadyShared  ?  1  :  0 ) ;
		PlayerPrefs . SetInt ( "IsAdvertisingRemoved", Splash . IsAdvertisingRemoved  ?  1  :  0 ) ;
		
		// The selected plane is stored as its raw int value from InstPlayer.
		PlayerPrefs . SetInt ( "SelectedPlane", InstPlayer . SelectedPlane ) ;
		
		PlayerPrefs . SetInt ( "CurrentStage", Dialog . CurrentStage ) ;
		PlayerPrefs . SetInt ( "TotalEarnings", Earnings . TotalEarnings ) ;
		PlayerPrefs . SetInt ( "RetryLevel", LevelManager . RetryLevel ) ;
		
		PlayerPrefs . SetInt ( "PlayerLevel", XP . PlayerLevel ) ;
		PlayerPrefs . SetInt ( "XP", XP . ExperiencePoints ) ;
		
		// Upgrade levels are kept per plane, with one key for each plane in each of three groups:
		// acceleration, handling and top speed.
		PlayerPrefs . SetInt ( "SpitFireAccelerationLevel", AccelerationBuy . SpitFireAccelerationLevel ) ;
		PlayerPrefs . SetInt ( "P38AccelerationLevel", AccelerationBuy . P38AccelerationLevel ) ;
		PlayerPrefs . SetInt ( "A10AccelerationLevel", AccelerationBuy . A10AccelerationLevel ) ;
		PlayerPrefs . SetInt ( "HarrierAccelerationLevel", AccelerationBuy . HarrierAccelerationLevel ) ;
		PlayerPrefs . SetInt ( "F14AccelerationLevel", AccelerationBuy . F14AccelerationLevel ) ;
		PlayerPrefs . SetInt ( "F16AccelerationLevel", AccelerationBuy . F16AccelerationLevel ) ;
		PlayerPrefs . SetInt ( "F22AccelerationLevel", AccelerationBuy . F22AccelerationLevel ) ;
		PlayerPrefs . SetInt ( "S37AccelerationLevel", AccelerationBuy . S37AccelerationLevel ) ;
		PlayerPrefs . SetInt ( "StealthFighterAccelerationLevel", AccelerationBuy . StealthFighterAccelerationLevel ) ;
		
		PlayerPrefs . SetInt ( "SpitFireHandlingLevel", HandlingBuy . SpitFireHandlingLevel ) ;
		PlayerPrefs . SetInt ( "P38HandlingLevel", HandlingBuy . P38HandlingLevel ) ;
		PlayerPrefs . SetInt ( "A10HandlingLevel", HandlingBuy . A10HandlingLevel ) ;
		PlayerPrefs . SetInt ( "HarrierHandlingLevel", HandlingBuy . HarrierHandlingLevel ) ;
		PlayerPrefs . SetInt ( "F14HandlingLevel", HandlingBuy . F14HandlingLevel ) ;
		PlayerPrefs . SetInt ( "F16HandlingLevel", HandlingBuy . F16HandlingLevel ) ;
		PlayerPrefs . SetInt ( "F22HandlingLevel", HandlingBuy . F22HandlingLevel ) ;
		PlayerPrefs . SetInt ( "S37HandlingLevel", HandlingBuy . S37HandlingLevel ) ;
		PlayerPrefs . SetInt ( "StealthFighterHandlingLevel", HandlingBuy . StealthFighterHandlingLevel ) ;
		
		PlayerPrefs . SetInt ( "SpitFireTopSpeedLevel", TopSpeedBuy . SpitFireTopSpeedLevel ) ;
		PlayerPrefs . SetInt ( "P38TopSpeedLevel", TopSpeedBuy . P38TopSpeedLevel ) ;
		PlayerPrefs . SetInt ( "A10TopSpeedLevel", TopSpeedBuy . A10TopSpeedLevel ) ;
		PlayerPrefs . SetInt ( "HarrierTopSpeedLevel", TopSpeedBuy . HarrierTopSpeedLevel ) ;
		PlayerPrefs . SetInt ( "F14TopSpeedLevel", TopSpeedBuy . F14TopSpeedLevel ) ;
		PlayerPrefs . SetInt ( "F16TopSpeedLevel", TopSpeedBuy . F16TopSpeedLevel ) ;
		PlayerPrefs . SetInt ( "F22TopSpeedLevel", TopSpeedBuy . F22TopSpeedLevel ) ;
		PlayerPrefs . SetInt ( "S37TopSpeedLevel", TopSpeedBuy . S37TopSpeedLevel ) ;
		PlayerPrefs . SetInt ( "StealthFighterTopSpeedLevel", TopSpeedBuy . StealthFighterTopSpeedLevel ) ;
		
		// "SkillPoints" holds AvailableSkillPoints, while "TotalSkillPoints" holds the total, so
		// the two keys are easy to confuse when reading them back.
		PlayerPrefs . SetInt ( "TotalSkillPoints", SkillPoints . TotalSkillPoints ) ;
		PlayerPrefs . SetInt ( "SkillPoints", SkillPoints . AvailableSkillPoints ) ;
		PlayerPrefs . SetInt ( "PointsInBasic", SkillPoints . PointsInBasic ) ;
		PlayerPrefs . SetInt ( "PointsInTechnical", SkillPoints . PointsInTechnical ) ;
		PlayerPrefs . SetInt ( "PointsInExpert", SkillPoints . PointsInExpert ) ;
		PlayerPrefs . SetInt ( "PointsInElite", SkillPoints . PointsInElite ) ;
		
		// Control sensitivity, skill durations and the XP bar width are floats, so they are read
		// back with GetFloat.
		PlayerPrefs . SetFloat ( "AccSensitivity", Controls . AccSensitivity ) ;
		PlayerPrefs . SetFloat ( "AccUpDownAngle", Controls . AccUpDownAngle ) ;
		PlayerPrefs . SetFloat ( "Agility", SkillPoints . Agility ) ;
		PlayerPrefs . SetFloat ( "Dexterity", SkillPoints . Dexterity ) ;
		PlayerPrefs . SetFloat ( "StealthTime", SkillPoints . StealthTime ) ;
		PlayerPrefs . SetFloat ( "EagleEyeTime", SkillPoints . EagleEyeTime ) ;
		PlayerPrefs . SetFloat ( "XPBarWidth", XP . XPBarWidth ) ;
		
		// Only the colour and title names are stored as text.
		PlayerPrefs . SetString ( "SelectedColor", PlaneTexture . SelectedColor ) ;
		PlayerPrefs . SetString ( "CurrentTitle", XP . CurrentTitle ) ;
	
	}


	
}
