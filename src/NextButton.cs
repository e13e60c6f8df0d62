/*
 * Drives the Next button across three scenes. In scene 3 it continues to scene 4 only if the
 * displayed aircraft is unlocked, and in scene 4 it returns to scene 2. In scene 5 it advances the
 * stage counter if a stage was completed, then loads scene 3. Mouse-up on the web player and ended
 * touches elsewhere both lead to Next. The static lock flags and isStageCompleted live here so
 * they keep their values across scene loads and can be read by other scripts such as
 * AirCraftsCost.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class NextButton : MonoBehaviour
{
    /// <summary>
    /// Scene 5 hides this button at start; Update shows it again once XP.ExperiencePoints and MissionEarnings are
    /// both 0.
    /// </summary>
    public virtual void Start()
    {
        if (Application.loadedLevel == 5)
            this.guiTexture.enabled = false;
    }

    public virtual void Update()
    {
        // Checked every frame, so the button becomes visible in any scene while both totals are 0;
        // Update never hides it again.
        if(XP.ExperiencePoints==0&&Earnings.MissionEarnings==0){
            this.guiTexture.enabled = true;
        }
        if (!Splash.IsWebPlayer)
        {
            // Touches are handled only off the web player, and OnMouseUp acts only on the web
            // player, so the two paths never both call Next for one press.
            int i = 0;
            Touch[] touches = Input.touches;
            int touchCount = touches.Length;
            while (i < touchCount)
            {
                if (touches[i].phase == TouchPhase.Ended)
                {
                    // HitTest compares the touch's screen position with this GUITexture's
                    // on-screen area, so only touches released over the button count.
                    if (this.guiTexture.HitTest(touches[i].position))
                    {
                        this.Next();
                    }
                }
                ++i;
            }
        }
    }

    public virtual void OnMouseUp()
    {
        bool IsWebplayer = true;
        if(Splash.IsWebPlayer==IsWebplayer)
            this.Next();
    }

    public virtual void Next()
    {
        bool IsEnabled = true;
        if (Application.loadedLevel == 3)
            this.IsPlaneLocked();
        if (Application.loadedLevel == 4)
        {
            GameObject.Find("NextButton").audio.Play();
            Handheld.StartActivityIndicator();
            Application.LoadLevel(2);
        }
        // In scene 5 the button must also be visible, so a press before Update has enabled it does
        // nothing.
        if (Application.loadedLevel == 5 && this.guiTexture.enabled==IsEnabled)
        {
            if (NextButton.isStageCompleted==IsEnabled)
            {
                // The stage wraps instead of growing past 30: 29 becomes 30, while 30 becomes 20.
                // The flag is then cleared, so a later Next without a new completion loads scene 3
                // without changing the stage.
                if (Dialog.CurrentStage < 30)
                {
                    Dialog.CurrentStage++;
                }
                else
                {
                    Dialog.CurrentStage = 20;
                }
                NextButton.isStageCompleted = false;
            }
            GameObject.Find("NextButton").audio.Play();
            Handheld.StartActivityIndicator();
            Application.LoadLevel(3);
        }
    }

    public virtual void IsPlaneLocked()
    {
        // The Spitfire has no lock flag and always proceeds to scene 4. Each other plane proceeds
        // only when its static flag is false; otherwise the locked message is shown and the scene
        // stays.
        if (GameObject.Find("SpitFire(Clone)") != null)
        {
            GameObject.Find("NextButton").audio.Play();
            Handheld.StartActivityIndicator();
            Application.LoadLevel(4);
        }
        if (GameObject.Find("P38(Clone)") != null)
        {
            if (!NextButton.IsP38Locked)
            {
                GameObject.Find("NextButton").audio.Play();
                Handheld.StartActivityIndicator();
                Application.LoadLevel(4);
            }
            else
            {
                this.StartCoroutine(this.PlaneIsLocked());
            }
        }
        if (GameObject.Find("A10(Clone)") != null)
        {
            if (!NextButton.IsA10Locked)
            {
                GameObject.Find("NextButton").audio.Play();
                Handheld.StartActivityIndicator();
                Application.LoadLevel(4);
            }
            else
            {
                this.StartCoroutine(this.PlaneIsLocked());
            }
        }
        if (GameObject.Find("Harrier(Clone)") != null)
        {
            if (!NextButton.IsHarrierLocked)
            {
                GameObject.Find("NextButton").audio.Play();
                Handheld.StartActivityIndicator();
                Application.LoadLevel(4);
            }
            else
            {
                this.StartCoroutine(this.PlaneIsLocked());
            }
        }
        if (GameObject.Find("F14(Clone)") != null)
        {
            if (!NextButton.IsF14Locked)
            {
                GameObject.Find("NextButton").audio.Play();
                Handheld.StartActivityIndicator();
                Application.LoadLevel(4);
            }
            else
            {
                this.StartCoroutine(this.PlaneIsLocked());
            }
        }
        if (GameObject.Find("F16(Clone)") != null)
        {
            if (!NextButton.IsF16Locked)
            {
                GameObject.Find("NextButton").audio.Play();
                Handheld.StartActivityIndicator();
                Application.LoadLevel(4);
            }
            else
            {
                this.StartCoroutine(this.PlaneIsLocked());
            }
        }
        if (GameObject.Find("F22(Clone)") != null)
        {
            if (!NextButton.IsF22Locked)
            {
                GameObject.Find("NextButton").audio.Play();
                Handheld.StartActivityIndicator();
                Application.LoadLevel(4);
            }
            else
            {
                this.StartCoroutine(this.PlaneIsLocked());
            }
        }
        if (GameObject.Find("S37(Clone)") != null)
        {
            if (!NextButton.IsS37Locked)
            {
                GameObject.Find("NextButton").audio.Play();
                Handheld.StartActivityIndicator();
                Application.LoadLevel(4);
            }
            else
            {
                this.StartCoroutine(this.PlaneIsLocked());
            }
        }
        if (GameObject.Find("StealthFighter(Clone)") != null)
        {
            if (!NextButton.IsStealthFighterLocked)
            {
                GameObject.Find("NextButton").audio.Play();
                Handheld.StartActivityIndicator();
                Application.LoadLevel(4);
            }
            else
            {
                this.StartCoroutine(this.PlaneIsLocked());
            }
        }
    }

    /// <summary>
    /// Defaults to false. Next consumes it in scene 5 by advancing the stage and resetting it.
    /// </summary>
    public static bool isStageCompleted;

    /// <summary>
    /// The lock flags start true and, being static, keep their values across scene loads for the
    /// life of the process. AirCraftsCost shows a price only for a plane whose flag is true.
    /// </summary>
    public static bool IsP38Locked = true;

    public static bool IsF14Locked = true;

    public static bool IsF16Locked = true;

    public static bool IsF22Locked = true;

    public static bool IsHarrierLocked = true;

    public static bool IsStealthFighterLocked = true;

    public static bool IsA10Locked = true;

    public static bool IsS37Locked = true;

    /// <summary>
    /// Shows the dimmed message box with its text and sound for 1.5 seconds, then hides the box,
    /// text and dim layer; the sound is not stopped.
    /// </summary>
    public virtual IEnumerator PlaneIsLocked()
    {
        GameObject.Find("BoxText").guiText.text = "This aircraft is locked.";
        GameObject.Find("Box").guiTexture.enabled = true;
        GameObject.Find("BoxText").guiText.enabled = true;
        GameObject.Find("AccessDenied").audio.Play();
        GameObject.Find("DimBackGround").guiTexture.enabled = true;
        yield return new WaitForSeconds(1.5f);
        GameObject.Find("Box").guiTexture.enabled = false;
        GameObject.Find("BoxText").guiText.enabled = false;
        GameObject.Find("DimBackGround").guiTexture.enabled = false;
    }
}
