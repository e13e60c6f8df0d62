/*
 * Drains pending experience into the XP bar, 1111 points and one fixed bar step per frame. When
 * the bar reaches full width it empties, the level rises, a skill point may be granted, the title
 * and the score services are updated, and the level-up animations run. State is kept in static
 * fields so it carries between scenes, and Start restores the labels and the bar width that the
 * last Update saved.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class XP : MonoBehaviour {
/// <summary>
/// Pending XP still to be drained into the bar.
/// </summary>
public static int ExperiencePoints;
public static int PlayerLevel = 1;
public static string CurrentTitle = "Second Lieutenant";
/// <summary>
/// Bar width in pixels, saved every frame so a later Start can resume from it.
/// </summary>
public static float XPBarWidth;
/// <summary>
/// Set on each level-up and read by DingAnimations after its first 2 s wait.
/// </summary>
private bool IsNewSkillPoint;

/// <summary>
/// The SkillPointsText label shows the unspent points held in SkillPoints.AvailableSkillPoints, not the running
/// total.
/// </summary>
public virtual void  Start (){
GameObject.Find("Level").guiText.text = PlayerLevel.ToString();
GameObject.Find("Title").guiText.text = CurrentTitle;
GameObject.Find("SkillPointsText").guiText.text = SkillPoints.AvailableSkillPoints.ToString();
// Rect is a struct, so the inset is copied, changed and assigned back.
Rect StartInset = guiTexture.pixelInset;
StartInset.width = XPBarWidth;
guiTexture.pixelInset = StartInset;
}

public virtual void  Update (){
// The full bar width is Screen.width / 2.4, and each frame adds 1/400 of it. For example, at 960
// px the full width is 400 px and each step is 1 px, so an empty bar fills in 400 frames, using
// 444,400 XP.
if (ExperiencePoints > 0) {
ExperiencePoints -= 1111;
float AnimateXPBar = Screen.width / 2.4f / 400;
float ResourceBarLength = guiTexture.pixelInset.width + AnimateXPBar;
Rect GrowInset = guiTexture.pixelInset;
GrowInset.width = ResourceBarLength;
guiTexture.pixelInset = GrowInset;
// N0 formats the number with group separators and no decimals.
GameObject.Find("ExperiencePointsText").guiText.text = ExperiencePoints.ToString("N0");

if (guiTexture.pixelInset.width >= (Screen.width / 2.4f)) {
Rect ResetInset = guiTexture.pixelInset;
ResetInset.width = 0;
guiTexture.pixelInset = ResetInset;
// The bar restarts at 0, so at most one level is gained per frame.
PlayerLevel++;
GameObject.Find("Level").guiText.text = PlayerLevel.ToString();

// Skill points are capped: the total is rebuilt from AvailableSkillPoints plus every spent category, and no new
// point is given once it reaches 24.
IsNewSkillPoint = SkillPoints.TotalSkillPoints < 24;
// With the total at 23, a point is given and the total becomes 24, which blocks any later points.
if (IsNewSkillPoint) {
SkillPoints.AvailableSkillPoints++;
SkillPoints.TotalSkillPoints = SkillPoints.AvailableSkillPoints + SkillPoints.PointsInBasic + SkillPoints.PointsInTechnical + SkillPoints.PointsInExpert + SkillPoints.PointsInElite;
GameObject.Find("SkillPointsText").guiText.text = SkillPoints.AvailableSkillPoints.ToString();
}
LeaderBoardAndAchievements();
SetAirForceRanks();
StartCoroutine(DingAnimations());
}
}
//Not allow XP to go down into minus territiory
if (ExperiencePoints < 0) {
// The last step can overshoot: 500 left becomes -611 and is then clamped to 0. A step that lands
// exactly on 0 skips this block.
ExperiencePoints = 0;
GameObject.Find("ExperiencePointsText").guiText.text = ExperiencePoints.ToString("N0");
// Stops the Scoreboard sound when XP runs out, but only if MissionEarnings is below 1200.
if (Earnings.MissionEarnings < 1200) GameObject.Find("Scoreboard").audio.Stop();
}
// Saved even when no XP is pending, so Start always finds the current width.
XPBarWidth = guiTexture.pixelInset.width;
}

/// <summary>
/// Plays the level-up effect, waits 2 s, shows the skill point effect only when the level-up gave
/// a point, then plays the rank effect.
/// </summary>
public virtual IEnumerator  DingAnimations (){
GameObject.Find("LevelUp").animation.Play();
GameObject.Find("LevelUpSFX").audio.Play();
yield return new WaitForSeconds (2);
if (IsNewSkillPoint) {
GameObject.Find("NewSkillPoint").animation.Play();
GameObject.Find("LevelUpSFX").audio.Play();
yield return new WaitForSeconds (2);
}
PlayRanks();
}

/// <summary>
/// The new-title effect plays only at levels 5, 10, 15, 20, 25, 30, 40, 50 and 60, the same levels
/// at which SetAirForceRanks changes the title.
/// </summary>
public virtual void  PlayRanks (){
if (PlayerLevel == 5) {
GameObject.Find("NewTitle").animation.Play();
GameObject.Find("LevelUpSFX").audio.Play();
}
if (PlayerLevel == 10) {
GameObject.Find("NewTitle").animation.Play();
GameObject.Find("LevelUpSFX").audio.Play();
}
if (PlayerLevel == 15) {
GameObject.Find("NewTitle").animation.Play();
GameObject.Find("LevelUpSFX").audio.Play();
}
if (PlayerLevel == 20) {
GameObject.Find("NewTitle").animation.Play();
GameObject.Find("LevelUpSFX").audio.Play();
}
if (PlayerLevel == 25) {
GameObject.Find("NewTitle").animation.Play();
GameObject.Find("LevelUpSFX").audio.Play();
}
if (PlayerLevel == 30) {
GameObject.Find("NewTitle").animation.Play();
GameObject.Find("LevelUpSFX").audio.Play();
}
if (PlayerLevel == 40) {
GameObject.Find("NewTitle").animation.Play();
GameObject.Find("LevelUpSFX").audio.Play();
}
if (PlayerLevel == 50) {
GameObject.Find("NewTitle").animation.Play();
GameObject.Find("LevelUpSFX").audio.Play();
}
if (PlayerLevel == 60) {
GameObject.Find("NewTitle").animation.Play();
GameObject.Find("LevelUpSFX").audio.Play();
}
}

/// <summary>
/// At any other level the title is left as it is; CurrentTitle is static, so Start can show it
/// again later.
/// </summary>
public virtual void  SetAirForceRanks (){
if (PlayerLevel == 5) {
GameObject.Find("Title").guiText.text = "First Lieutenant";
CurrentTitle = "First Lieutenant";
}
if (PlayerLevel == 10) {
GameObject.Find("Title").guiText.text = "Captain";
CurrentTitle = "Captain";
}
if (PlayerLevel == 15) {
GameObject.Find("Title").guiText.text = "Major";
CurrentTitle = "Major";
}
if (PlayerLevel == 20) {
GameObject.Find("Title").guiText.text = "Lieutenant Colonel";
CurrentTitle = "Lieutenant Colonel";
}
if (PlayerLevel == 25) {
GameObject.Find("Title").guiText.text = "Colonel";
CurrentTitle = "Colonel";
}
if (PlayerLevel == 30) {
GameObject.Find("Title").guiText.text = "Brigadier General";
CurrentTitle = "Brigadier General";
}
if (PlayerLevel == 40) {
GameObject.Find("Title").guiText.text = "Major General";
CurrentTitle = "Major General";
}
if (PlayerLevel == 50) {
GameObject.Find("Title").guiText.text = "Lieutenant General";
CurrentTitle = "Lieutenant General";
}
if (PlayerLevel == 60) {
GameObject.Find("Title").guiText.text = "General Air Force Chief of Staff";
CurrentTitle = "General Air Force Chief of Staff";
}
}

/// <summary>
/// For each enabled service, every rank achievement at or below the level is sent again on each
/// level-up, and then the level is submitted as a score.
/// </summary>
public virtual void  LeaderBoardAndAchievements (){

bool IsOn = true;

// The AGS path also requires the client to be ready; the other path checks only the Splash flag.
if (Splash.IsGameCircle == IsOn && AGSClient.IsServiceReady()) {
if (PlayerLevel >= 5) AGSAchievementsClient.UpdateAchievementProgress("FirstLieutenant", 100);
if (PlayerLevel >= 10) AGSAchievementsClient.UpdateAchievementProgress("Captain", 100);
if (PlayerLevel >= 15) AGSAchievementsClient.UpdateAchievementProgress("Major", 100);
if (PlayerLevel >= 20) AGSAchievementsClient.UpdateAchievementProgress("LieutenantColonel", 100);
if (PlayerLevel >= 25) AGSAchievementsClient.UpdateAchievementProgress("Colonel", 100);
if (PlayerLevel >= 30) AGSAchievementsClient.UpdateAchievementProgress("BrigadierGeneral", 100);
if (PlayerLevel >= 40) AGSAchievementsClient.UpdateAchievementProgress("MajorGeneral", 100);
if (PlayerLevel >= 50) AGSAchievementsClient.UpdateAchievementProgress("LieutenantGeneral", 100);
if (PlayerLevel >= 60) AGSAchievementsClient.UpdateAchievementProgress("GeneralAirForceChiefofStaff", 100);
AGSLeaderboardsClient.SubmitScore("DeltaStrikeHighestRankingOfficer", PlayerLevel);
}
//GooglePlay achievements and leaderboards
if (Splash.IsGameServices == IsOn) {
if (PlayerLevel >= 5) PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID_FIRST_LIEUTENANT", true);
if (PlayerLevel >= 10) PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID_CAPTAIN", true);
if (PlayerLevel >= 15) PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID_MAJOR", true);
if (PlayerLevel >= 20) PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID_LIEUTENANT_COLONEL", true);
if (PlayerLevel >= 25) PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID_COLONEL", true);
if (PlayerLevel >= 30) PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID_BRIGADIER_GENERAL", true);
if (PlayerLevel >= 40) PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID_MAJOR_GENERAL", true);
if (PlayerLevel >= 50) PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID_LIEUTENANT_GENERAL", true);
if (PlayerLevel >= 60) PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID_CHIEF_OF_STAFF", true);
PlayGameServices.submitScore("YOUR_LEADERBOARD_ID_HIGHEST_RANK", PlayerLevel);
}
}
}
