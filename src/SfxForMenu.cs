/*
 * Mutes or unmutes this audio source from the shared SoundFX flag, on start and after each level
 * load.
 */
using UnityEngine;

[System.Serializable]
public class SfxForMenu : MonoBehaviour {

public virtual void  Start (){
bool IsSoundFXOn = true;
if (SoundFX.IsSoundFXOn == IsSoundFXOn) {
audio.mute = false;
audio.volume = 1;
}
else if (SoundFX.IsSoundFXOn == false) {
audio.mute = true;
audio.volume = 0;
}
}

/// <summary>
/// Repeats the Start check, so a flag changed in another scene is picked up.
/// </summary>
public virtual void  OnLevelWasLoaded (){
bool IsSoundFXOn = true;
if (SoundFX.IsSoundFXOn == IsSoundFXOn) {
audio.mute = false;
audio.volume = 1;
}
else if (SoundFX.IsSoundFXOn == false) {
audio.mute = true;
audio.volume = 0;
}
}
}
