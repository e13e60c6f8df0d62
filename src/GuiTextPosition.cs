using System;
using UnityEngine;

[Serializable]
public class GuiTextPosition : MonoBehaviour
{
    public virtual void Start()
    {
        // A 48 font gives 20, so a 1920-wide screen gets 96; the default size 0 stays 0.
        float guiTextFontSize = 960f / guiText.fontSize;
        // Offsets are scaled relative to the 960x640 layout.
        float x = 960 / guiText.pixelOffset.x;
        float y = 640 / guiText.pixelOffset.y;
        guiText.pixelOffset = new Vector2(Screen.width / x, Screen.height / y);
        guiText.fontSize = (int)(Screen.width / guiTextFontSize);
    }
}
