/*
 * One button switches music and effects together: SoundTex[0] means on, SoundTex[1] means off, and
 * the Musik(Clone) source is muted to match.
 */
using UnityEngine;

[System.Serializable]
public class Sound : MonoBehaviour {
public Texture[] SoundTex;

public virtual void  Start (){
// Sound counts as off only when both flags are off.
if (SoundFX.IsSoundFXOn == false && Music.IsMusicOn == false) {
guiTexture.texture = SoundTex[1];
GameObject.Find("Musik(Clone)").audio.mute = true;
}
else {
guiTexture.texture = SoundTex[0];
GameObject.Find("Musik(Clone)").audio.mute = false;
}
}

public virtual void  OnMouseDown (){

ToggleSound();
}

public virtual void  ToggleSound (){
// A mixed state, such as music off and effects on, falls to else and turns both off.
if (SoundFX.IsSoundFXOn == false && Music.IsMusicOn == false) {
SoundFX.IsSoundFXOn = true;
Music.IsMusicOn = true;
guiTexture.texture = SoundTex[0];
GameObject.Find("Musik(Clone)").audio.mute = false;
}
else {
SoundFX.IsSoundFXOn = false;
Music.IsMusicOn = false;
guiTexture.texture = SoundTex[1];
GameObject.Find("Musik(Clone)").audio.mute = true;
}
}
}
