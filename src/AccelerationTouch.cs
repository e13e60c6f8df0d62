/*
 * Keeps the static Accelerate flag in step with touches on this GUI texture: a press on it sets
 * the flag and records the finger, and a release clears it.
 */
using System;
using UnityEngine;

[Serializable]
public class AccelerationTouch : MonoBehaviour
{
    [NonSerialized]
    public static bool Accelerate;

    // The finger that pressed the button; lifting it anywhere stops the boost.
    private int AccelerateFinger;

    public virtual void Start()
    {
        // Accelerate is static, so Start resets it each time this component starts.
        Accelerate = false;
    }

    public virtual void Update()
    {
        foreach (Touch touch in Input.touches)
        {
            if (touch.phase == TouchPhase.Began)
                if (guiTexture.HitTest(touch.position))
                {
                    Accelerate = true;
                    AccelerateFinger = touch.fingerId;
                }
            if (touch.phase == TouchPhase.Ended)
                if (guiTexture.HitTest(touch.position) || touch.fingerId == AccelerateFinger)
                    Accelerate = false;
        }
    }
}
