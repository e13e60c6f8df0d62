/*
 * Scales this GUI texture from a 960x640 layout to the screen, then lets it climb toward the
 * shared height NextStop while SmoothCamera is enabled.
 */
using System;
using UnityEngine;

[Serializable]
public class AirPlane : MonoBehaviour
{
    [NonSerialized]
    public static float NextStop;
    [NonSerialized]
    public static float ArrayLength;

    public virtual void Start()
    {
        // Each ratio is layout size over authored value. An inset x of 96 gives 10, which becomes
        // 192 on a 1920-wide screen.
        float x = 960 / guiTexture.pixelInset.x;
        float y = 640 / guiTexture.pixelInset.y;
        float width = 960 / guiTexture.pixelInset.width;
        float height = 640 / guiTexture.pixelInset.height;
        guiTexture.pixelInset = new Rect(Screen.width / x, Screen.height / y, Screen.width / width, Screen.height / height);
        // NextStop starts at the texture's own height, so Update moves nothing until NextStop
        // rises.
        NextStop = guiTexture.pixelInset.y;
    }

    public virtual void Update()
    {
        bool isSmoothCamera = true;
        if (GameObject.Find("SmoothCamera").camera.enabled == isSmoothCamera)
            if (!(guiTexture.pixelInset.y >= NextStop))
            {
                // Climbs toward NextStop. At speed 200 and width 1200 that is 200 px/s divided by
                // ArrayLength.
                var y = Mathf.MoveTowards(guiTexture.pixelInset.y, NextStop, Time.deltaTime * (Controls.RegularSpeed * Screen.width / 1200) / ArrayLength);
                var vec = guiTexture.pixelInset;
                vec.y = y;
                guiTexture.pixelInset = vec;
            }
    }
}
