// Stand-in for the Unity engine (UnityEngine), which can't be had here: the engine's part, done
// the way the engine does it (Awake on AddComponent, Start before the first Update, Update and
// LateUpdate each frame, coroutines over game time, level loads at the end of the frame). This
// class is the one small entry point through which tests and the example set the input and the
// screen, build a level's objects and run frames. It is not part of the engine's own API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> Objects = new List<GameObject>();
		static readonly HashSet<Component> awakened = new HashSet<Component>(), started = new HashSet<Component>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, float>> toDestroy = new List<KeyValuePair<Object, float>>();
		static float fixedTime;

		/// <summary>Builds the objects of a level as it loads (after the old ones are gone, before OnLevelWasLoaded).</summary>
		public static Action<int> SceneBuilder;
		public static bool QuitRequested;
		public static bool ActivityIndicator;
		public static readonly List<string> OpenedUrls = new List<string>();
		public static readonly List<string> Logged = new List<string>();
		/// <summary>The file PlayerPrefs is kept in.</summary>
		public static string PrefsPath = Path.Combine(Path.GetTempPath(), "playerprefs.txt");

		/// <summary>Empties the scene and puts time, input, screen and records back as at start; PlayerPrefs is re-read from PrefsPath.</summary>
		public static void Reset()
		{
			foreach (GameObject go in Objects.ToList()) DestroyNow(go);
			Objects.Clear(); awakened.Clear(); started.Clear(); coroutines.Clear(); toDestroy.Clear();
			SceneBuilder = null; QuitRequested = false; ActivityIndicator = false;
			OpenedUrls.Clear(); Logged.Clear();
			Time.time = 0; Time.deltaTime = 0; fixedTime = 0; Time.timeScale = 1; Time.frameCount = 0;
			Application.loadedLevel = 0; Application.pendingLevel = null;
			Screen.width = 960; Screen.height = 640; Screen.sleepTimeout = SleepTimeout.SystemSetting;
			Input.held.Clear(); Input.down.Clear(); Input.up.Clear();
			Input.currentTouches = new Touch[0]; Input.acceleration = Vector3.zero;
			Random.Source = new System.Random(0);
			PlayerPrefs.Forget();
		}

		/// <summary>Forgets the saved values held in memory, so the next read comes from the file, as in a new run of the program.</summary>
		public static void ReloadPrefs() { PlayerPrefs.Forget(); }

		/// <summary>An object kept out of the scene, as a prefab is: Find does not see it and its scripts wake only in copies.</summary>
		public static GameObject Prefab(string name) { return new GameObject(name, false); }

		/// <summary>Puts an object built with Prefab into the scene as a level's own object, its fields already set, and wakes its scripts.</summary>
		public static GameObject Place(GameObject prefab)
		{
			List<Component> all = new List<Component>();
			Enter(prefab, all);
			foreach (Component c in all) Awaken(c);
			return prefab;
		}

		static void Enter(GameObject go, List<Component> all)
		{
			go.inScene = true;
			Objects.Add(go);
			all.AddRange(go.components);
			foreach (Transform child in go.transform.children) Enter(child.gameObject, all);
		}

		public static void SetScreen(int width, int height) { Screen.width = width; Screen.height = height; }
		public static void Tilt(Vector3 acceleration) { Input.acceleration = acceleration; }
		/// <summary>Pressed this frame and held until released.</summary>
		public static void Press(KeyCode key) { Input.down.Add(key); Input.held.Add(key); }
		public static void Release(KeyCode key) { Input.up.Add(key); Input.held.Remove(key); }
		/// <summary>The touches of the next frame.</summary>
		public static void Touches(params Touch[] touches) { Input.currentTouches = touches; }

		/// <summary>Runs one frame of dt seconds (scaled by Time.timeScale).</summary>
		public static void Frame(float dt = 1 / 60f)
		{
			Time.frameCount++;
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> live = Behaviours();
			foreach (MonoBehaviour b in live)
				if (Runs(b) && started.Add(b))
				{
					object r = Send(b, "Start");
					if (r is IEnumerator) StartCoroutine(b, (IEnumerator)r);
				}
			// FixedUpdate runs at the engine's fixed step of 0.02 s of game time, as often as that fits.
			for (fixedTime += Time.deltaTime; fixedTime >= 0.02f; fixedTime -= 0.02f)
				foreach (MonoBehaviour b in live) if (Runs(b) && started.Contains(b)) Send(b, "FixedUpdate");
			foreach (MonoBehaviour b in live) if (Runs(b) && started.Contains(b)) Send(b, "Update");
			Resume(false);
			foreach (MonoBehaviour b in live) if (Runs(b) && started.Contains(b)) Send(b, "LateUpdate");
			foreach (GameObject go in Objects.ToList())
				foreach (Component c in go.components.ToList())
				{
					if (c is Animation) ((Animation)c).Advance(Time.deltaTime);
					if (c is AudioSource) ((AudioSource)c).Advance(Time.deltaTime);
					if (c is Rigidbody) ((Rigidbody)c).Advance(Time.deltaTime);
				}
			// Destroyed objects are gone before the frame is drawn, so before end-of-frame coroutines.
			foreach (var d in toDestroy.ToList())
				if (d.Value <= Time.time) { toDestroy.Remove(d); DestroyNow(d.Key); }
			Resume(true);
			if (Application.pendingLevel.HasValue) LoadNow(Application.pendingLevel.Value);
			Input.down.Clear(); Input.up.Clear(); Input.currentTouches = new Touch[0];
			MogaPad.EndFrame();
		}

		/// <summary>Runs frames of dt seconds until the given seconds of game time have passed.</summary>
		public static void Run(float seconds, float dt = 1 / 60f)
		{
			float end = Time.time + seconds - 1e-4f;
			while (Time.time < end) Frame(dt);
		}

		/// <summary>Calls a message (Start, OnMouseDown, OnLevelWasLoaded...) on every script that has it.</summary>
		public static void Broadcast(string message, params object[] args)
		{
			foreach (MonoBehaviour b in Behaviours()) if (!b.destroyed) Send(b, message, args);
		}

		static bool Runs(MonoBehaviour b) { return !b.destroyed && b.enabled && awakened.Contains(b); }

		static List<MonoBehaviour> Behaviours()
		{
			return Objects.ToList().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}

		/// <summary>Calls the named method, declared with the given arguments or with none; returns what it returns.</summary>
		internal static object Send(Component target, string message, params object[] args)
		{
			MethodInfo[] methods = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.Where(m => m.Name == message).ToArray();
			MethodInfo withArgs = methods.FirstOrDefault(m => m.GetParameters().Length == args.Length && args.Length > 0);
			MethodInfo plain = methods.FirstOrDefault(m => m.GetParameters().Length == 0);
			try
			{
				if (withArgs != null) return withArgs.Invoke(target, args);
				if (plain != null) return plain.Invoke(target, null);
			}
			catch (TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
			return null;
		}

		internal static bool Awakened(Component c) { return awakened.Contains(c); }

		internal static void Awaken(Component c)
		{
			if (!(c is MonoBehaviour) || !awakened.Add(c)) return;
			Send(c, "Awake");
			if (((Behaviour)c).enabled && !c.destroyed) Send(c, "OnEnable");
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = owner };
			co.routine.Push(routine);
			Step(co);
			if (!co.done) coroutines.Add(co);
			return co;
		}

		static void Step(Coroutine co)
		{
			co.endOfFrame = false; co.waitFor = null; co.resumeTime = 0;
			while (co.routine.Count > 0)
			{
				IEnumerator top = co.routine.Peek();
				if (!top.MoveNext()) { co.routine.Pop(); continue; }
				object y = top.Current;
				if (y is IEnumerator) { co.routine.Push((IEnumerator)y); continue; }
				co.resumeFrame = Time.frameCount + 1;
				if (y is WaitForSeconds) co.resumeTime = Time.time + ((WaitForSeconds)y).seconds;
				else if (y is WaitForEndOfFrame) { co.endOfFrame = true; co.resumeFrame = Time.frameCount; }
				else if (y is Coroutine) co.waitFor = (Coroutine)y;
				return;
			}
			co.done = true;
		}

		static void Resume(bool endOfFrame)
		{
			foreach (Coroutine co in coroutines.ToList())
			{
				if (co.done) continue;
				if (co.owner.destroyed || co.owner.gameObject.destroyed) { co.done = true; continue; }
				if (co.endOfFrame != endOfFrame || Time.frameCount < co.resumeFrame || Time.time < co.resumeTime) continue;
				if (co.waitFor != null && !co.waitFor.done) continue;
				Step(co);
			}
			coroutines.RemoveAll(c => c.done);
		}

		internal static void ScheduleDestroy(Object obj, float delay) { toDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + delay)); }

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			GameObject go = obj as GameObject;
			if (go == null)
			{
				Component c = (Component)obj;
				if (c is Transform) return;
				Bye(c);
				c.gameObject.components.Remove(c);
				return;
			}
			foreach (Transform child in go.transform.children.ToList()) DestroyNow(child.gameObject);
			foreach (Component c in go.components.ToList()) Bye(c);
			go.destroyed = true;
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			Objects.Remove(go);
		}

		static void Bye(Component c)
		{
			if (c is MonoBehaviour && awakened.Contains(c))
			{
				if (((Behaviour)c).enabled) Send(c, "OnDisable");
				Send(c, "OnDestroy");
			}
			c.destroyed = true;
			awakened.Remove(c); started.Remove(c);
		}

		static void LoadNow(int level)
		{
			Application.pendingLevel = null;
			foreach (GameObject go in Objects.ToList()) if (!go.destroyed && go.transform.parent == null && !go.keepOnLoad) DestroyNow(go);
			Application.loadedLevel = level;
			SceneBuilder?.Invoke(level);
			foreach (MonoBehaviour b in Behaviours()) if (!b.destroyed) Send(b, "OnLevelWasLoaded", level);
		}

		/// <summary>Copies an object's tree; references inside the tree point at the copies, as the engine does.</summary>
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<object, object> map = new Dictionary<object, object>();
			GameObject copy = CopyTree(source, map);
			copy.name = source.name + "(Clone)";
			if (position.HasValue) copy.transform.position = position.Value;
			if (rotation.HasValue) copy.transform.rotation = rotation.Value;
			foreach (Component c in map.Values.OfType<Component>())
				for (Type t = c.GetType(); t != null && t != typeof(Object); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object v = f.GetValue(c), mapped;
						if (v != null && map.TryGetValue(v, out mapped)) f.SetValue(c, mapped);
					}
			foreach (Component c in map.Values.OfType<Component>().ToList()) Awaken(c);
			return original is GameObject ? copy : (Object)map[original];
		}

		static GameObject CopyTree(GameObject source, Dictionary<object, object> map)
		{
			GameObject copy = new GameObject(source.name) { tag = source.tag, layer = source.layer };
			map[source] = copy;
			copy.components.Clear();
			foreach (Component c in source.components)
			{
				Component cc = (Component)c.ShallowCopy();
				cc.CopyState();
				cc.gameObject = copy;
				copy.components.Add(cc);
				map[c] = cc;
			}
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			foreach (Transform child in source.transform.children)
			{
				GameObject cc = CopyTree(child.gameObject, map);
				cc.transform.parent = copy.transform;
				cc.transform.localPosition = child.localPosition;
				cc.transform.localRotation = child.localRotation;
			}
			return copy;
		}
	}
}
