// Stand-in for the Unity engine (UnityEngine), which can't be had here: the built-in components
// the game's scripts use. They hold their state; Play, Stop and the setters change it.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GUIElement : Behaviour
	{
		/// <summary>The element's rectangle on screen: its viewport position times the Screen size, plus its pixel rectangle.</summary>
		internal virtual Rect PixelRect { get { return new Rect(transform.position.x * Screen.width, transform.position.y * Screen.height, 0, 0); } }
		public bool HitTest(Vector3 screenPosition) { return enabled && PixelRect.Contains(screenPosition); }
	}

	public sealed class GUIText : GUIElement
	{
		public string text = "";
		public Material material = new Material();
		public Vector2 pixelOffset;
		public int fontSize;
		public Color color = Color.white;
	}

	public sealed class GUITexture : GUIElement
	{
		public Texture texture;
		/// <summary>The engine's default tint: half grey, half transparent.</summary>
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;
		internal override Rect PixelRect
		{
			get { Rect r = base.PixelRect; return new Rect(r.x + pixelInset.x, r.y + pixelInset.y, pixelInset.width, pixelInset.height); }
		}
	}

	public class AudioClip : Object
	{
		/// <summary>Seconds; a clip of length 0 plays until stopped.</summary>
		public float length;
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1, volume = 1;
		public bool mute, loop;
		public bool isPlaying { get; private set; }
		float playedTime;
		public void Play() { isPlaying = true; playedTime = 0; }
		public void Stop() { isPlaying = false; }
		internal void Advance(float dt)
		{
			if (!isPlaying || clip == null || clip.length <= 0 || loop) return;
			playedTime += dt * pitch;
			if (playedTime >= clip.length) isPlaying = false;
		}
	}

	public sealed class AnimationState
	{
		public string name;
		public bool enabled;
		public float time, speed = 1;
		/// <summary>Seconds the clip lasts; it stops by itself after that.</summary>
		public float length = 1;
	}

	public sealed class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState { name = name };
				return s;
			}
		}
		public bool isPlaying { get { return states.Values.Any(s => s.enabled); } }
		/// <summary>Plays the default clip.</summary>
		public bool Play() { return Play(""); }
		/// <summary>Starts the clip from its beginning and stops the others.</summary>
		public bool Play(string animation)
		{
			foreach (AnimationState s in states.Values) s.enabled = false;
			AnimationState st = this[animation];
			st.enabled = true; st.time = 0;
			return true;
		}
		public void Stop() { foreach (AnimationState s in states.Values) { s.enabled = false; s.time = 0; } }
		public void Stop(string name) { this[name].enabled = false; this[name].time = 0; }
		internal void Advance(float dt)
		{
			foreach (AnimationState s in states.Values.Where(s => s.enabled))
			{
				s.time += dt * s.speed;
				if (s.time >= s.length) { s.enabled = false; s.time = 0; }
			}
		}
		internal override void CopyState()
		{
			states = states.ToDictionary(p => p.Key, p => new AnimationState { name = p.Value.name, enabled = p.Value.enabled, time = p.Value.time, speed = p.Value.speed, length = p.Value.length });
		}
	}

	public sealed class Rigidbody : Component
	{
		public bool isKinematic, useGravity = true;
		public float mass = 1;
		public Vector3 velocity, angularVelocity;
		// The engine ignores forces on a kinematic body. A push is applied as one physics step (0.02 s).
		public void AddForce(Vector3 force) { if (!isKinematic) velocity += force * (0.02f / mass); }
		public void AddRelativeForce(Vector3 force) { AddForce(transform.TransformDirection(force)); }
		public void AddTorque(Vector3 torque) { if (!isKinematic) angularVelocity += torque * (0.02f / mass); }
		internal void Advance(float dt)
		{
			if (isKinematic) return;
			if (useGravity) velocity += new Vector3(0, -9.81f, 0) * dt;
			transform.position += velocity * dt;
		}
	}

	/// <summary>A box of the object's size around its position, for Physics.Raycast.</summary>
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
		/// <summary>Each copy gets its own material, as the engine's renderer.material does.</summary>
		internal override void CopyState() { material = new Material(material); }
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
		public Material() { }
		public Material(Material source) { name = source.name; color = source.color; mainTexture = source.mainTexture; mainTextureOffset = source.mainTextureOffset; }
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }

	public sealed class Camera : Behaviour { }
	public sealed class Light : Behaviour { }

	public sealed class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public sealed class ParticleEmitter : Component
	{
		public bool emit;
		public Vector3 localVelocity;
	}
}
