/*
 * Sets this bar's pixel inset width from XP.XPBarWidth, scaled to the screen width at start.
 */
using UnityEngine;

[System.Serializable]
public class XPBar : MonoBehaviour
{

	// Use this for initialization
	public virtual void Start ()
	{
		var p = Screen.width / 2.4f;
		var newXP = p / 130;
		var tick = XP.XPBarWidth / newXP;
		
		Rect r = guiTexture.pixelInset;
    	r.width = tick;
    	guiTexture.pixelInset = r;
	}
}
