/*
 * Points this object at the TankAndTruck child of the current block, and only an object named
 * FireLine then scrolls its texture each frame.
 */
using System;
using UnityEngine;

[Serializable]
public class TankTruckLineAim : MonoBehaviour
{
    public virtual void Start()
    {
        transform.LookAt(TriggerNextBlock.TheCurrentBlock.transform.Find("TankAndTruck"));
    }

    public virtual void Update()
    {
        // Steps are per frame, 0.1 at time scale 1 and 0.04 at any other scale, so the scroll rate
        // follows the frame rate.
        if (!PauseButton.IsPauseMenu && gameObject.name == "FireLine")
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
