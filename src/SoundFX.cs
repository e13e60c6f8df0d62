/*
 * Flips a shared sound-effects flag when this object is clicked and shows its state as text and
 * material on two labels, one under Touch and one under Web. The flag is static, so every instance
 * reads and writes one value, and Start only redraws.
 */
using System;
using UnityEngine;

[Serializable]
public class SoundFX : MonoBehaviour
{
    /// <summary>
    /// Index 0 colours the Off labels and index 1 the On labels, so at least two materials must be
    /// assigned.
    /// </summary>
    public Material[] MatColor;
    [NonSerialized]
    public static bool IsSoundFXOn = true;

    /// <summary>
    /// Redraws without flipping, so labels match a flag another instance may already have changed.
    /// </summary>
    public virtual void Start() => ToggleSoundFX();

    public virtual void OnMouseDown()
    {
        // Flips before redrawing so the labels show the new state.
        IsSoundFXOn = !IsSoundFXOn;
        ToggleSoundFX();
    }

    public virtual void ToggleSoundFX()
    {
        if (gameObject.name == "SoundFX") {
            if (!IsSoundFXOn) {
                // GameObject.Find returns null when no active object has this path, and the
                // guiText access then throws.
                GameObject.Find("Touch/SoundFX/SoundFXOnOff").guiText.text = "Off";
                GameObject.Find("Touch/SoundFX/SoundFXOnOff").guiText.material = MatColor[0];
                GameObject.Find("Web/SoundFX/SoundFXOnOff").guiText.text = "Off";
                GameObject.Find("Web/SoundFX/SoundFXOnOff").guiText.material = MatColor[0];
            } else {
                GameObject.Find("Touch/SoundFX/SoundFXOnOff").guiText.text = "On";
                GameObject.Find("Touch/SoundFX/SoundFXOnOff").guiText.material = MatColor[1];
                GameObject.Find("Web/SoundFX/SoundFXOnOff").guiText.text = "On";
                GameObject.Find("Web/SoundFX/SoundFXOnOff").guiText.material = MatColor[1];
            }
        } else {
            if (!IsSoundFXOn) {
                GameObject.Find("Touch/SoundFX/SoundFXOnOff").guiText.text = "Off";
                GameObject.Find("Touch/SoundFX/SoundFXOnOff").guiText.material = MatColor[0];
                GameObject.Find("Web/SoundFX/SoundFXOnOff").guiText.text = "Off";
                GameObject.Find("Web/SoundFX/SoundFXOnOff").guiText.material = MatColor[0];
            } else {
                GameObject.Find("Touch/SoundFX/SoundFXOnOff").guiText.text = "On";
                GameObject.Find("Touch/SoundFX/SoundFXOnOff").guiText.material = MatColor[1];
                GameObject.Find("Web/SoundFX/SoundFXOnOff").guiText.text = "On";
                GameObject.Find("Web/SoundFX/SoundFXOnOff").guiText.material = MatColor[1];
            }
        }
    }
}
