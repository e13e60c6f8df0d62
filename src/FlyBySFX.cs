/*
 * Picks a fly-by clip by plane index: 0 and 1 use FlyBy[0], 5 and 7 use FlyBy[1], and 2–4, 6 and 8
 * use FlyBy[2].
 */
using UnityEngine;

[System.Serializable]
public class FlyBySFX : MonoBehaviour {
public AudioClip[] FlyBy;

public virtual void  Start (){
//Single engine planes
if (InstPlayer.SelectedPlane == 0 || InstPlayer.SelectedPlane == 1)
audio.clip = FlyBy[0];
//A-10 Boomer
if (InstPlayer.SelectedPlane == 5 || InstPlayer.SelectedPlane == 7)
audio.clip = FlyBy[1];
//Twin engine planes
if (InstPlayer.SelectedPlane == 2 || InstPlayer.SelectedPlane == 3 || InstPlayer.SelectedPlane == 4 || InstPlayer.SelectedPlane == 6 || InstPlayer.SelectedPlane == 8)
audio.clip = FlyBy[2];
// Only the FlyByIntro object plays the clip at once. Any other index keeps the clip the source
// already had.
if (gameObject.name == "FlyByIntro")
audio.Play();
}
}
