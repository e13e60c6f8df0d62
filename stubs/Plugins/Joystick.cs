// Stand-in for the on-screen touch joystick script (class Joystick) the game's Controls reads from
// "LeftJoystick" and "RightJoystick". Not a copy of the maker's code; written from the game's uses
// in src/ (only position is read). Not the game's own JoyStick class in src/JoyStick.cs.
//
// The stick is its object's GUITexture. A touch that begins on it is followed by its finger id;
// position is that finger's offset from the centre of the texture's screen rectangle divided by
// half its width and height, each axis clamped to -1..1. When the touch ends, is cancelled or is
// gone, or the texture is hidden, the stick lets go and position is back to (0, 0).
using System;
using UnityEngine;

public class Joystick : MonoBehaviour
{
	public Vector2 position = Vector2.zero;

	int fingerId = -1;

	public virtual void Update()
	{
		GUITexture gui = guiTexture;
		if (gui == null || !gui.enabled)
		{
			LetGo();
			return;
		}

		bool fingerSeen = false;
		foreach (Touch touch in UnityEngine.Input.touches)
		{
			if (fingerId == -1 && touch.phase == TouchPhase.Began && gui.HitTest(touch.position))
				fingerId = touch.fingerId;
			if (touch.fingerId != fingerId)
				continue;

			fingerSeen = true;
			if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
				LetGo();
			else
				position = Offset(gui, touch.position);
			break;
		}
		if (!fingerSeen)
			LetGo();
	}

	void LetGo()
	{
		fingerId = -1;
		position = Vector2.zero;
	}

	// The point's offset from the centre of the texture's screen rectangle, in half-sizes.
	Vector2 Offset(GUITexture gui, Vector2 point)
	{
		Rect inset = gui.pixelInset;
		Vector3 place = transform.position;
		float halfWidth = inset.width / 2f;
		float halfHeight = inset.height / 2f;
		float centreX = place.x * Screen.width + inset.x + halfWidth;
		float centreY = place.y * Screen.height + inset.y + halfHeight;

		float x = halfWidth != 0f ? (point.x - centreX) / halfWidth : 0f;
		float y = halfHeight != 0f ? (point.y - centreY) / halfHeight : 0f;
		return new Vector2(Math.Clamp(x, -1f, 1f), Math.Clamp(y, -1f, 1f));
	}
}
