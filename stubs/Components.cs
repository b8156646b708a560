// Stand-in for the Unity engine: animation, sound, rendering assets, plain physics and the immediate-mode GUI.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationClip : Object
	{
		public WrapMode wrapMode;
	}

	public class AnimationState
	{
		public string name;
		public int layer;
		public WrapMode wrapMode;
	}

	/// <summary>A set of playing clips; enumerating it gives its states.</summary>
	public class Animation : Behaviour, IEnumerable
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		readonly HashSet<string> playing = new HashSet<string>();

		public void AddClip(AnimationClip clip, string newName)
		{
			states[newName] = new AnimationState { name = newName, wrapMode = clip.wrapMode };
		}

		public AnimationState this[string name]
		{
			get
			{
				AnimationState state;
				return states.TryGetValue(name, out state) ? state : null;
			}
		}

		public bool Play(string animation)
		{
			return Play(animation, PlayMode.StopSameLayer);
		}

		/// <summary>StopAll stops every other clip; StopSameLayer only those on the clip's layer.</summary>
		public bool Play(string animation, PlayMode mode)
		{
			AnimationState state = this[animation];
			if (state == null)
			{
				Debug.Log("The animation state " + animation + " could not be played because it couldn't be found!");
				return false;
			}
			foreach (AnimationState other in states.Values)
				if (mode == PlayMode.StopAll || other.layer == state.layer)
					playing.Remove(other.name);
			playing.Add(animation);
			return true;
		}

		public void CrossFade(string animation, float fadeLength, PlayMode mode)
		{
			// Plays at once, as Play does, and ignores fadeLength; Unity blends the clip in over
			// fadeLength seconds.
			Play(animation, mode);
		}

		public void Stop(string name)
		{
			playing.Remove(name);
		}

		public bool IsPlaying(string name)
		{
			return playing.Contains(name);
		}

		public IEnumerator GetEnumerator()
		{
			return states.Values.GetEnumerator();
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			// Only logs the clip's name and ignores volumeScale; Unity plays the clip through the
			// source, scaled by volumeScale.
			Debug.Log(clip ? "Sound " + clip.name : "PlayOneShot was called with a null AudioClip.");
		}
	}

	public class Camera : Behaviour
	{
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class Material : Object
	{
		readonly Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();
		public Color color = new Color(1, 1, 1, 1);
		public Vector2 mainTextureOffset;
		public Vector2 mainTextureScale = new Vector2(1, 1);

		public Vector4 GetVector(string name)
		{
			Vector4 value;
			return vectors.TryGetValue(name, out value) ? value : new Vector4(0, 0, 0, 0);
		}

		public void SetVector(string name, Vector4 vector)
		{
			vectors[name] = vector;
		}
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Mesh : Object
	{
		public Vector3[] vertices;
		public int[] triangles;
		public Vector2[] uv, uv2;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
	}

	public class Rigidbody : Component
	{
		public bool useGravity;
		public RigidbodyConstraints constraints;

		public Vector3 position { get { return transform.position; } set { transform.position = value; } }

		/// <summary>Moves there, but keeps every frozen position axis.</summary>
		public void MovePosition(Vector3 position)
		{
			Vector3 p = transform.position;
			if ((constraints & RigidbodyConstraints.FreezePositionX) == 0)
				p.x = position.x;
			if ((constraints & RigidbodyConstraints.FreezePositionY) == 0)
				p.y = position.y;
			if ((constraints & RigidbodyConstraints.FreezePositionZ) == 0)
				p.z = position.z;
			transform.position = p;
		}
	}

	public class Collider : Component
	{
	}

	/// <summary>Moves its transform, stopping on a flat ground at y = 0.</summary>
	public class CharacterController : Collider
	{
		public bool isGrounded { get; private set; }

		public void Move(Vector3 motion)
		{
			// Only the ground plane at y = 0 stops the motion; Unity's CharacterController also
			// collides with the other colliders in the scene.
			Vector3 p = transform.position + motion;
			isGrounded = p.y <= 0;
			if (isGrounded)
				p.y = 0;
			transform.position = p;
		}
	}

	public struct ContactPoint
	{
		public Vector3 point;
		public Vector3 normal;
	}

	public class Collision
	{
		public ContactPoint[] contacts;
	}

	public class GUIStyle
	{
		public string name;
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
	}

	/// <summary>Records each call of the frame for the host; a Button is true when the host's click falls inside it.</summary>
	public static class GUI
	{
		public class Call
		{
			public string kind, name, text;
			public Rect rect;

			public override string ToString()
			{
				return string.Format("{0} {1} \"{2}\" at {3:0},{4:0} size {5:0}x{6:0}", kind, name, text, rect.x, rect.y, rect.width, rect.height);
			}
		}

		public static readonly List<Call> calls = new List<Call>();
		public static GUISkin skin;

		/// <summary>
		/// Draws nothing: each call is only recorded. A Button returns true only for the first
		/// Button of the frame whose rect holds the host's click, because clickUsed then blocks the
		/// rest; Unity's Button returns true when the user clicks it.
		/// </summary>
		static bool Record(string kind, Rect position, string name, string text)
		{
			calls.Add(new Call { kind = kind, rect = position, name = name, text = text });
			if (kind != "Button" || !Input.click.HasValue || Input.clickUsed || !position.Contains(Input.click.Value))
				return false;
			Input.clickUsed = true;
			return true;
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Record("DrawTexture", position, image ? image.name : "(none)", "");
		}

		public static void Box(Rect position, string text, GUIStyle style)
		{
			Record("Box", position, style.name, text);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Record("Label", position, style.name, text);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return Record("Button", position, style.name, text);
		}

		public static bool Button(Rect position, Texture image)
		{
			return Record("Button", position, image ? image.name : "(none)", "");
		}
	}

	/// <summary>The stand-in calls OnGUI once a frame, to draw, so its one event is the repaint.</summary>
	public class Event
	{
		public static readonly Event current = new Event();
		public EventType type { get { return EventType.Repaint; } }
	}

	public enum EventType { Repaint = 7 }
	public enum HideFlags { None = 0, DontSave = 52 }
	public enum KeyCode { None = 0, Return = 13, Escape = 27, Space = 32 }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
	public enum WrapMode { Default = 0, Once = 1, Loop = 2, ClampForever = 8 }
	public enum Space { World, Self }
	public enum RuntimePlatform { WindowsEditor = 7, Android = 11 }
	public enum AndroidActivityIndicatorStyle { DontShow = -1, Large = 0 }

	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0,
		FreezePositionX = 2,
		FreezePositionY = 4,
		FreezePositionZ = 8,
		FreezeRotationX = 16,
		FreezeRotationY = 32,
		FreezeRotationZ = 64,
		FreezePosition = 14,
		FreezeRotation = 112,
		FreezeAll = 126
	}
}
