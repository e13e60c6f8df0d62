// Stand-in for the Moga game pad plug-in's input class (class Moga_Input), with MogaPad, the pad
// itself as tests drive it. Not a copy of the maker's code; written from the game's uses in src/.
// Key and axis queries answer from MogaPad only after RegisterMogaController was called and while
// the pad is connected; otherwise no key is pressed and every axis is 0. touches is the screen's.
using System.Collections.Generic;
using UnityEngine;

public class Moga_Input : MonoBehaviour
{
	public static Touch[] touches
	{
		get { return UnityEngine.Input.touches; }
	}

	// Calling it again changes nothing.
	public static void RegisterMogaController()
	{
		MogaPad.Registered = true;
	}

	public static bool GetKey(KeyCode key)
	{
		return Live() && MogaPad.IsHeld(key);
	}

	public static bool GetKeyDown(KeyCode key)
	{
		return Live() && MogaPad.WentDown(key);
	}

	public static bool GetKeyUp(KeyCode key)
	{
		return Live() && MogaPad.WentUp(key);
	}

	public static float GetAxis(string axisName)
	{
		return Live() ? MogaPad.Axis(axisName) : 0f;
	}

	static bool Live()
	{
		return MogaPad.Registered && MogaPad.Connected;
	}
}

// The Moga pad's state, set by tests as the device would set it. Keys are the KeyCodes in
// Moga_ControllerManager; axes are its axis names.
public static class MogaPad
{
	public static bool Connected;
	public static bool Pro;

	// True once Moga_Input.RegisterMogaController was called (until Reset).
	public static bool Registered { get; internal set; }

	static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
	static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
	static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();
	static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

	// The key goes down this frame and stays held until Release. Pressing a held key does nothing.
	public static void Press(KeyCode key)
	{
		if (held.Add(key))
			down.Add(key);
	}

	// The key comes up this frame and is no longer held. Releasing a key not held does nothing.
	public static void Release(KeyCode key)
	{
		if (held.Remove(key))
			up.Add(key);
	}

	// Sets a stick or trigger axis; the value is clamped to -1..1 and stays until changed.
	public static void SetAxis(string axisName, float value)
	{
		axes[axisName] = System.Math.Clamp(value, -1f, 1f);
	}

	// Called by the engine at the end of each frame: the downs and ups of this frame are over.
	public static void EndFrame()
	{
		down.Clear();
		up.Clear();
	}

	// Disconnected, not a Pro, not registered, nothing held, every axis 0.
	public static void Reset()
	{
		Connected = false;
		Pro = false;
		Registered = false;
		held.Clear();
		down.Clear();
		up.Clear();
		axes.Clear();
	}

	internal static bool IsHeld(KeyCode key)
	{
		return held.Contains(key);
	}

	internal static bool WentDown(KeyCode key)
	{
		return down.Contains(key);
	}

	internal static bool WentUp(KeyCode key)
	{
		return up.Contains(key);
	}

	internal static float Axis(string axisName)
	{
		float value;
		if (axisName != null && axes.TryGetValue(axisName, out value))
			return value;
		return 0f;
	}
}
