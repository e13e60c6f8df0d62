using System;
using UnityEngine;

[Serializable]
public class EagleEyeButton : MonoBehaviour
{
    private Controls ControlsRef;
    private GameObject ThePlayer;

    /// <summary>
    /// The button shows only once the skill is unlocked; the "E" key hint appears only on web.
    /// </summary>
    public virtual void Start()
    {
        bool tr = true;
        ControlsRef = (Controls)(GameObject.Find("Control").GetComponent(typeof(Controls)));
        ThePlayer = GameObject.FindWithTag("ThePlayer");
        if (SkillPoints.UnlockEagleEye == tr)
        {
            guiTexture.enabled = true;
            if (Splash.IsWebPlayer == tr)
                GameObject.Find("E").guiText.enabled = true;
        }
    }
    /// <summary>
    /// Mouse input is used only on web; other platforms use the touch loop in Update.
    /// </summary>
    public virtual void OnMouseUp()
    {
        bool tr = true;
        if (Splash.IsWebPlayer == tr)

            if (!Controls.Intro)
                if (!Controls.Ending)
                    if (PauseButton.IsPauseMenu != tr)
                        if (SkillPoints.UnlockEagleEye == tr)
                        {
                            // Slow motion starts only while the "EagleEye" texture is enabled. The
                            // coroutine runs at any time scale below 1.
                            if (GameObject.Find("EagleEye").guiTexture.enabled == tr)
                                Time.timeScale = 0.4F;

                            if (!(Time.timeScale >= 1))
                                StartCoroutine_Auto(ControlsRef.EagleEye());
                        }
    }

    /// <summary>
    /// Holds tagged sound effects and the player at pitch 0.6 during slow motion.
    /// </summary>
    public virtual void Update()
    {
        var tr = true;
        if (Time.timeScale == 0.4F)
        {
            int i = 0;
            GameObject[] tempArray2 = GameObject.FindGameObjectsWithTag("2DSoundFX");
            int tempArray2_Length = tempArray2.Length;
            for (; i < tempArray2_Length; i++)
            {
                GameObject go = tempArray2[i];
                go.audio.pitch = 0.6F;
            }

            ThePlayer.audio.pitch = 0.6F;
        }

        // Between 0.4 and 1, pitch rises 0.5 per scaled second, so 0.6 to 1 takes 0.8 scaled
        // seconds.
        if (!(Time.timeScale <= 0.4F))
            if (!(Time.timeScale >= 1))
            {
                int i = 0;
                GameObject[] tempArray2 = GameObject.FindGameObjectsWithTag("2DSoundFX");
                int tempArray2_Length = tempArray2.Length;
                for (; i < tempArray2_Length; i++)
                {
                    GameObject go = tempArray2[i];
                    go.audio.pitch = Mathf.MoveTowards(go.audio.pitch, 1.0F, Time.deltaTime * 0.5F);
                }

                ThePlayer.audio.pitch = Mathf.MoveTowards(ThePlayer.audio.pitch, 1.0F, Time.deltaTime * 0.5F);
            }

        int i2 = 0;
        Touch[] tempArray2_2 = Input.touches;
        int tempArray2_Length_2 = tempArray2_2.Length;
        for (; i2 < tempArray2_Length_2; i2++)
        {
            Touch touch = tempArray2_2[i2];

            // Touch path for non-web builds, with the same gates as OnMouseUp.
            if (touch.phase == TouchPhase.Ended)
                if (guiTexture.HitTest(touch.position))
                    if (!Splash.IsWebPlayer)

                        if (!Controls.Intro)
                            if (!Controls.Ending)
                                if (PauseButton.IsPauseMenu != tr)
                                    if (SkillPoints.UnlockEagleEye == tr)
                                    {
                                        if (GameObject.Find("EagleEye").guiTexture.enabled == tr)
                                            Time.timeScale = 0.4F;

                                        if (!(Time.timeScale >= 1))
                                            StartCoroutine_Auto(ControlsRef.EagleEye());
                                    }
        }
    }

    public virtual void Main()
    {
    }
}
