/*
 * Shows the music state on a Touch label and a Web label, and flips the shared IsMusicOn flag when
 * clicked. MatColor[0] colours the "Off" text and MatColor[1] the "On" text.
 */
using UnityEngine;

[System.Serializable]
public class Music : MonoBehaviour {
public Material[] MatColor;
/// <summary>
/// Static, so the choice lasts across scenes; Sound also reads and writes it.
/// </summary>
public static bool IsMusicOn = true;

public virtual void  Start (){

// Start only refreshes the labels from the current flag and does not flip it.
ToggleMusic();
}

public virtual void  OnMouseDown (){
IsMusicOn = !IsMusicOn;
ToggleMusic();
}

public virtual void  ToggleMusic (){
// Both branches of this name check do the same work, so whichever object carries the script, the
// same four label fields are updated.
if (gameObject.name == "Music")
if (IsMusicOn == false) {
GameObject.Find("Touch/Music/MusicOnOff").guiText.text = "Off";
GameObject.Find("Touch/Music/MusicOnOff").guiText.material = MatColor[0];
GameObject.Find("Web/Music/MusicOnOff").guiText.text = "Off";
GameObject.Find("Web/Music/MusicOnOff").guiText.material = MatColor[0];
}
else {
GameObject.Find("Touch/Music/MusicOnOff").guiText.text = "On";
GameObject.Find("Touch/Music/MusicOnOff").guiText.material = MatColor[1];
GameObject.Find("Web/Music/MusicOnOff").guiText.text = "On";
GameObject.Find("Web/Music/MusicOnOff").guiText.material = MatColor[1];
}
else {
if (IsMusicOn == false) {
GameObject.Find("Touch/Music/MusicOnOff").guiText.text = "Off";
GameObject.Find("Touch/Music/MusicOnOff").guiText.material = MatColor[0];
GameObject.Find("Web/Music/MusicOnOff").guiText.text = "Off";
GameObject.Find("Web/Music/MusicOnOff").guiText.material = MatColor[0];
}
  else {
GameObject.Find("Touch/Music/MusicOnOff").guiText.text = "On";
GameObject.Find("Touch/Music/MusicOnOff").guiText.material = MatColor[1];
GameObject.Find("Web/Music/MusicOnOff").guiText.text = "On";
GameObject.Find("Web/Music/MusicOnOff").guiText.material = MatColor[1];
}
}
}
}
