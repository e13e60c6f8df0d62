/*
 * Runs the stage's final bomb prompt, a GUI button with a Letter label and an OuterCircle. Start
 * caches scene objects and moves the button's parent to a random spot. When the ending camera is
 * on and the circle is hidden, the button turns half transparent, which marks it as pressable.
 * Pressing it then with X or a touch starts MissionCompleted, and letting it hide starts
 * MissionFail. Either path pays XP and money according to wing damage and loads scene 5.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class DropTheBomb : MonoBehaviour
{
    private GameObject EndingCamera;
    private GameObject OuterCircle;
    private GameObject Letter;
    private GameObject StageClear;
    private GameObject MissionFailed;
    private GameObject TitleHit;
    /// <summary>
    /// Reset in Start. Whichever result coroutine starts first clears it, so the other cannot
    /// start.
    /// </summary>
    [NonSerialized]
    public static bool OnlyOnce = true;

    public virtual void Start()
    {
        OnlyOnce = true;
        EndingCamera = GameObject.Find("EndingCamera");
        StageClear = GameObject.Find("StageClear");
        OuterCircle = GameObject.Find("OuterCircle");
        Letter = GameObject.Find("Letter");
        MissionFailed = GameObject.Find("MissionFailed");
        TitleHit = GameObject.Find("TitleHit");
        var position = transform.parent.transform.position;
        // x falls in [-0.2, 0.3] and y in [-0.45, 0].
        position.x = UnityEngine.Random.Range(-0.2F, +0.3F);
        position.y = UnityEngine.Random.Range(-0.45F, +0.0F);
        transform.parent.transform.position = position;
    }

    public virtual void Update()
    {
        if (EndingCamera.camera.enabled)
            if (!OuterCircle.guiTexture.enabled)
            {
                var col = guiTexture.color;
                // Alpha 0.5 is the state the checks below test for.
                var a = 0.5F;
                col.a = a;

                guiTexture.color = col;
            }

        if (Input.GetKeyDown(KeyCode.X))
            if (guiTexture.color.a == 0.5F && OnlyOnce)
            {
                StartCoroutine_Auto(MissionCompleted());
                OnlyOnce = false;
            }

        // A press while OuterCircle's x scale is under 0.35 hides the button. If this happens
        // before the alpha reaches 0.5, OnlyOnce is still set, so the last check later starts
        // MissionFail.
        if (Input.GetKeyDown(KeyCode.X))
            if (!(OuterCircle.transform.localScale.x >= 0.35F))
            {
                guiTexture.enabled = false;
                Letter.guiText.enabled = false;
            }

        foreach (Touch touch in Input.touches)
        {
            if (touch.phase == TouchPhase.Ended)
                if (guiTexture.HitTest(touch.position))
                    if (guiTexture.color.a == 0.5F && OnlyOnce)
                    {
                        StartCoroutine_Auto(MissionCompleted());
                        OnlyOnce = false;
                    }

            if (touch.phase == TouchPhase.Ended)
                if (guiTexture.HitTest(touch.position))
                    if (!(OuterCircle.transform.localScale.x >= 0.35F))
                    {
                        guiTexture.enabled = false;
                        Letter.guiText.enabled = false;
                    }
        }

        // A new timer starts each frame at alpha 0.5. The first one hides the button 0.5 s later,
        // which leads to MissionFail unless a press has already cleared OnlyOnce.
        if (guiTexture.color.a == 0.5F)
            StartCoroutine_Auto(ButtonDisplayTime());

        if (guiTexture.color.a == 0.5F && !guiTexture.enabled && OnlyOnce)
        {
            StartCoroutine_Auto(MissionFail());
            OnlyOnce = false;
        }
    }

    public virtual IEnumerator ButtonDisplayTime()
    {
        yield return new WaitForSeconds(0.5f);
        guiTexture.enabled = false;
        Letter.guiText.enabled = false;
        OuterCircle.guiTexture.enabled = false;
    }

    public virtual IEnumerator MissionCompleted()
    {
        NextButton.isStageCompleted = true;
        guiTexture.enabled = false;
        Letter.guiText.enabled = false;
        OuterCircle.guiTexture.enabled = false;
        // WaitForSeconds uses scaled time, so at 0.7 the 3.5 s wait lasts 5 real seconds.
        Time.timeScale = 0.7F;
        EndExplosion.Nuke = true;
        EndExplosion.NukeOnlyOnce = true;
        yield return new WaitForSeconds(3.5f);
        Time.timeScale = 0.5F;
        yield return new WaitForSeconds(0.5f);
        StageClear.guiTexture.enabled = true;
        yield return new WaitForSeconds(1f);
        // Time.timeScale carries over to the next scene, so it is restored before loading.
        Time.timeScale = 1F;
        XPGained();
        MoneyEarned();
        Application.LoadLevel(5);
    }

    public virtual IEnumerator MissionFail()
    {
        yield return new WaitForSeconds(1.5f);
        TitleHit.audio.Play();
        MissionFailed.guiTexture.enabled = true;
        yield return new WaitForSeconds(2f);
        Time.timeScale = 1F;
        print(NextButton.isStageCompleted);
        XPGained();
        MoneyEarned();
        Application.LoadLevel(5);
    }

    public virtual void XPGained()
    {
        // Each wing-damage combination adds one random amount. Int Random.Range excludes its upper
        // bound, so a clear with no wing hit twice adds 180468 to 200467.
        if (NextButton.isStageCompleted)
        {
            if (!DamageRightWing.RightHitTwice && !DamageLeftWing.LeftHitTwice)
            {
                XP.ExperiencePoints += UnityEngine.Random.Range(180468, 200468);
            }

            if (DamageRightWing.RightHitTwice && !DamageLeftWing.LeftHitTwice)
            {
                XP.ExperiencePoints += UnityEngine.Random.Range(130468, 154680);
            }

            if (!DamageRightWing.RightHitTwice && DamageLeftWing.LeftHitTwice)
            {
                XP.ExperiencePoints += UnityEngine.Random.Range(130468, 154680);
            }

            if (DamageRightWing.RightHitTwice && DamageLeftWing.LeftHitTwice)
            {
                XP.ExperiencePoints += UnityEngine.Random.Range(80468, 104680);
            }
        }
        else
        {
            // A failure adds the same range as a clear with one wing hit twice, and MoneyEarned
            // follows the same pattern.
            XP.ExperiencePoints += UnityEngine.Random.Range(130468, 154680);
        }
    }

    public virtual void MoneyEarned()
    {
        if (NextButton.isStageCompleted)
        {
            if (!DamageRightWing.RightHitTwice && !DamageLeftWing.LeftHitTwice)
            {
                Earnings.MissionEarnings += UnityEngine.Random.Range(100000, 130000);
            }

            if (DamageRightWing.RightHitTwice && !DamageLeftWing.LeftHitTwice)
            {
                Earnings.MissionEarnings += UnityEngine.Random.Range(70000, 80000);
            }

            if (!DamageRightWing.RightHitTwice && DamageLeftWing.LeftHitTwice)
            {
                Earnings.MissionEarnings += UnityEngine.Random.Range(70000, 80000);
            }

            if (DamageRightWing.RightHitTwice && DamageLeftWing.LeftHitTwice)
            {
                Earnings.MissionEarnings += UnityEngine.Random.Range(50000, 60000);
            }
        }
        else
        {
            Earnings.MissionEarnings += UnityEngine.Random.Range(70000, 80000);
        }
    }
}
