/*
 * Shows the Eagle Eye button when the skill is unlocked. On a click in the web player, or a touch
 * release elsewhere, it slows time to 0.4 and starts Controls.EagleEye as a coroutine, but not
 * during the intro, the ending or the pause menu. Update ties sound pitch to the time scale: 0.6
 * while the scale is exactly 0.4, easing back to 1 while it is between 0.4 and 1.
 */
using System;
using UnityEngine;

[Serializable]
public class EagleEyeButton : MonoBehaviour
{
    private Controls ControlsRef;
    private GameObject ThePlayer;

    public virtual void Start()
    {
        ControlsRef = (Controls)(GameObject.Find("Control").GetComponent(typeof(Controls)));
        ThePlayer = GameObject.FindWithTag("ThePlayer");
        if (SkillPoints.UnlockEagleEye)
        {
            guiTexture.enabled = true;
            if (Splash.IsWebPlayer)
                GameObject.Find("E").guiText.enabled = true;
        }
    }
    public virtual void OnMouseUp()
    {
        if (Splash.IsWebPlayer)

            if (!Controls.Intro)
                if (!Controls.Ending)
                    if (!PauseButton.IsPauseMenu)
                        if (SkillPoints.UnlockEagleEye)
                        {
                            // The slowdown happens only while the EagleEye texture is shown. The
                            // coroutine then starts only if time is below normal speed, so a press
                            // while the texture is hidden does nothing unless time is already
                            // slowed.
                            if (GameObject.Find("EagleEye").guiTexture.enabled)
                                Time.timeScale = 0.4F;

                            if (!(Time.timeScale >= 1))
                                StartCoroutine_Auto(ControlsRef.EagleEye());
                        }
    }

    public virtual void Update()
    {
        if (Time.timeScale == 0.4F)
        {
            foreach (GameObject go in GameObject.FindGameObjectsWithTag("2DSoundFX"))
            {
                go.audio.pitch = 0.6F;
            }

            ThePlayer.audio.pitch = 0.6F;
        }

        if (!(Time.timeScale <= 0.4F))
            if (!(Time.timeScale >= 1))
            {
                foreach (GameObject go in GameObject.FindGameObjectsWithTag("2DSoundFX"))
                {
                    // Pitch rises by 0.5 per scaled second, so from 0.6 it needs 0.8 s of game
                    // time to reach 1.
                    go.audio.pitch = Mathf.MoveTowards(go.audio.pitch, 1.0F, Time.deltaTime * 0.5F);
                }

                ThePlayer.audio.pitch = Mathf.MoveTowards(ThePlayer.audio.pitch, 1.0F, Time.deltaTime * 0.5F);
            }

        foreach (Touch touch in Input.touches)
        {

            if (touch.phase == TouchPhase.Ended)
                if (guiTexture.HitTest(touch.position))
                    if (!Splash.IsWebPlayer)

                        if (!Controls.Intro)
                            if (!Controls.Ending)
                                if (!PauseButton.IsPauseMenu)
                                    if (SkillPoints.UnlockEagleEye)
                                    {
                                        if (GameObject.Find("EagleEye").guiTexture.enabled)
                                            Time.timeScale = 0.4F;

                                        if (!(Time.timeScale >= 1))
                                            StartCoroutine_Auto(ControlsRef.EagleEye());
                                    }
        }
    }
}
