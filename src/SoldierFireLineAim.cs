/*
 * Points this object at the Soldiers child of the current block and scrolls its material's texture
 * vertically each frame.
 */
using System;
using UnityEngine;

[Serializable]
public class SoldierFireLineAim : MonoBehaviour
{
    public virtual void Start()
    {
        transform.LookAt(TriggerNextBlock.TheCurrentBlock.transform.Find("Soldiers"));
    }

    public virtual void Update()
    {
        if (!PauseButton.IsPauseMenu)
        {
            // The step is per frame, not per second: 0.1 at normal speed, 0.04 at any other time
            // scale, and nothing while paused.
            if (Time.timeScale == 1)
            {
                var mainTextureOffset = renderer.material.mainTextureOffset.y + 0.1F;
                var vec2 = renderer.material.mainTextureOffset;
                vec2.y = mainTextureOffset;
                renderer.material.mainTextureOffset = vec2;
            }
            else
            {
                var mainTextureOffset = renderer.material.mainTextureOffset.y + 0.04F;
                var vec2 = renderer.material.mainTextureOffset;
                vec2.y = mainTextureOffset;
                renderer.material.mainTextureOffset = vec2;
            }
        }
    }
}
