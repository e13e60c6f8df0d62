/*
 * Rescales this GUI texture's inset from a 960x640 layout to the screen, so each value keeps its
 * fraction of the layout's width or height.
 */
using System;
using UnityEngine;

[Serializable]
public class GuiTexturePosition : MonoBehaviour
{
    public virtual void Start()
    {
        float x = 960 / guiTexture.pixelInset.x;
        float y = 640 / guiTexture.pixelInset.y;
        float width = 960 / guiTexture.pixelInset.width;
        float height = 640 / guiTexture.pixelInset.height;
        guiTexture.pixelInset = new Rect(Screen.width / x, Screen.height / y, Screen.width / width, Screen.height / height);
    }
}
