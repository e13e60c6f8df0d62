// Stand-in for the Unity engine (UnityEngine), which can't be had here: input, screen, time,
// application, saved preferences, logging and ray casts. Tests and the example set the input
// and the screen through Engine.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Static state for input, screen, time, application requests and logging, set through internal
	/// members. It holds key sets for held, pressed and released keys, a touch array, time and
	/// frame counters, and records of quit, level-load and opened-URL requests. PlayerPrefs reads
	/// its tab-separated file on first use and rewrites the whole file on every Set. Forget drops
	/// the cache so the next read reloads from disk.
	/// </summary>
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	public enum KeyCode
	{
		None, Backspace, Tab, Return, Escape, Space, UpArrow, DownArrow, RightArrow, LeftArrow,
		LeftShift, RightShift, LeftControl, RightControl, LeftAlt, RightAlt,
		Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		Mouse0, Mouse1, Mouse2, Mouse3, Mouse4, Mouse5, Mouse6,
		JoystickButton0, JoystickButton1, JoystickButton2, JoystickButton3, JoystickButton4,
		JoystickButton5, JoystickButton6, JoystickButton7, JoystickButton8, JoystickButton9,
		JoystickButton10, JoystickButton11, JoystickButton12, JoystickButton13, JoystickButton14,
		JoystickButton15, JoystickButton16, JoystickButton17, JoystickButton18, JoystickButton19
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		internal static Touch[] currentTouches = new Touch[0];
		public static Vector3 acceleration { get; internal set; }
		public static Touch[] touches { get { return (Touch[])currentTouches.Clone(); } }
		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
		public static bool GetKey(string name) { return GetKey(KeyFromName(name)); }
		public static bool GetKeyDown(string name) { return GetKeyDown(KeyFromName(name)); }
		public static bool GetKeyUp(string name) { return GetKeyUp(KeyFromName(name)); }

		/// <summary>"a" is KeyCode.A, "space" Space, "left shift" LeftShift, "1" Alpha1.</summary>
		internal static KeyCode KeyFromName(string name)
		{
			string n = string.Concat(name.Split(' ').Select(w => w.Length == 0 ? w : char.ToUpperInvariant(w[0]) + w.Substring(1)));
			if (n.Length == 1 && char.IsDigit(n[0])) n = "Alpha" + n;
			KeyCode key;
			if (Enum.TryParse(n, true, out key)) return key;
			throw new ArgumentException("Input Key named: " + name + " is unknown");
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 960 by 640 unless changed through the internal setters, unlike Unity, which
		/// reports the real screen.
		/// </summary>
		public static int width { get; internal set; } = 960;
		public static int height { get; internal set; } = 640;
		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale = 1;
		public static int frameCount { get; internal set; }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		internal static int? pendingLevel;
		/// <summary>The load happens at the end of the frame, as in the engine.</summary>
		public static void LoadLevel(int index) { pendingLevel = index; }
		public static void Quit() { Engine.QuitRequested = true; }
		/// <summary>Records the address; nothing is opened.</summary>
		public static void OpenURL(string url) { Engine.OpenedUrls.Add(url); }
	}

	public static class Handheld
	{
		public static void StartActivityIndicator() { Engine.ActivityIndicator = true; }
		public static void StopActivityIndicator() { Engine.ActivityIndicator = false; }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Logged.Add(message == null ? "Null" : message.ToString()); }
	}

	/// <summary>Saved values, kept in a plain file (Engine.PrefsPath) so that a later run reads what an earlier one saved.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;

		static Dictionary<string, object> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, object>();
				if (File.Exists(Engine.PrefsPath))
					foreach (string line in File.ReadAllLines(Engine.PrefsPath))
					{
						string[] p = line.Split('\t');
						if (p.Length != 3) continue;
						string key = Uri.UnescapeDataString(p[1]), text = Uri.UnescapeDataString(p[2]);
						values[key] = p[0] == "i" ? int.Parse(text, CultureInfo.InvariantCulture) : p[0] == "f" ? float.Parse(text, CultureInfo.InvariantCulture) : (object)text;
					}
				return values;
			}
		}

		internal static void Forget() { values = null; }

		static void Set(string key, object value)
		{
			Values[key] = value;
			File.WriteAllLines(Engine.PrefsPath, values.Select(p => (p.Value is int ? "i" : p.Value is float ? "f" : "s") + "\t" + Uri.EscapeDataString(p.Key) + "\t" + Uri.EscapeDataString(Convert.ToString(p.Value, CultureInfo.InvariantCulture))));
		}

		static T Get<T>(string key, T defaultValue) { object v; return Values.TryGetValue(key, out v) && v is T ? (T)v : defaultValue; }

		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }
		public static int GetInt(string key) { return Get(key, 0); }
		public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
		public static float GetFloat(string key) { return Get(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }
		public static string GetString(string key) { return Get(key, ""); }
		public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
	}

	public struct RaycastHit
	{
		public float distance;
		public Vector3 point, normal;
		public Collider collider;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public static class Physics
	{
		/// <summary>Against every enabled collider, as a box of its object's size around its position, on the layers in the mask.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
		{
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			bool found = false;
			foreach (GameObject go in Engine.Objects.ToList())
				foreach (Collider c in go.components.OfType<Collider>())
				{
					if (go.destroyed || !c.enabled || (layerMask & (1 << go.layer)) == 0) continue;
					// Boxes are axis-aligned and ignore the object's rotation, unlike Unity, which
					// uses the collider's real shape and orientation.
					Vector3 centre = go.transform.position, size = go.transform.lossyScale;
					float tNear = 0, tFar = distance;
					Vector3 normal = Vector3.zero;
					bool miss = false;
					for (int axis = 0; axis < 3 && !miss; axis++)
					{
						float o = axis == 0 ? origin.x : axis == 1 ? origin.y : origin.z;
						float v = axis == 0 ? d.x : axis == 1 ? d.y : d.z;
						float ctr = axis == 0 ? centre.x : axis == 1 ? centre.y : centre.z;
						float half = Math.Abs(axis == 0 ? size.x : axis == 1 ? size.y : size.z) / 2;
						if (Math.Abs(v) < 1e-7f) { if (o < ctr - half || o > ctr + half) miss = true; continue; }
						float t1 = (ctr - half - o) / v, t2 = (ctr + half - o) / v;
						float sign = -1;
						if (t1 > t2) { float tmp = t1; t1 = t2; t2 = tmp; sign = 1; }
						if (t1 > tNear) { tNear = t1; normal = new Vector3(axis == 0 ? sign : 0, axis == 1 ? sign : 0, axis == 2 ? sign : 0); }
						tFar = Math.Min(tFar, t2);
						if (tNear > tFar) miss = true;
					}
					// An origin inside a box leaves tNear at 0. That records a hit at the origin,
					// with the normal falling back to -d, unlike Unity, whose ray casts skip
					// colliders that contain the origin.
					if (miss || (found && tNear >= hitInfo.distance)) continue;
					found = true;
					hitInfo = new RaycastHit { distance = tNear, point = origin + d * tNear, normal = normal == Vector3.zero ? -d : normal, collider = c };
				}
			return found;
		}
	}
}
