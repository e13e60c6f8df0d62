/*
 * Plays this audio at start only when effects are on, and bends its pitch during slow motion.
 */
using UnityEngine;

[System.Serializable]
public class SoundFXonActions : MonoBehaviour {

public virtual void  Start (){
bool IsSoundFXOn = true;
if (SoundFX.IsSoundFXOn == IsSoundFXOn) {
audio.mute = false;
audio.volume = 1;
audio.Play();
}
else if (SoundFX.IsSoundFXOn == false) {
audio.mute = true;
audio.volume = 0;
}
}

public virtual void  Update (){
// At a time scale of exactly 0.4 the pitch drops to 0.6. Between 0.4 and 1 it climbs back toward 1
// at 0.5 per second, and at 1 it is left unchanged.
if (Time.timeScale == 0.4f) audio.pitch = 0.6f;
if (Time.timeScale > 0.4f && Time.timeScale < 1) audio.pitch  = Mathf.MoveTowards(audio.pitch, 1, Time.deltaTime * 0.5f);
}
}
