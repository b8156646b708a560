// Stand-in for the Unity engine: the frame loop that the host drives, time, screen, input, preferences, application and log.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The stand-in's own frame loop, for the host: no Unity type.</summary>
	public static class Engine
	{
		internal class Pending
		{
			public Object target;
			public string method;
			public IEnumerator routine;
			public float due;
		}

		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Pending> pending = new List<Pending>();
		internal static int? pendingLevel;
		/// <summary>Set by Application.Quit: the host stops.</summary>
		public static bool quit;

		/// <summary>A new game: no objects, time at zero, no input, no preferences.</summary>
		public static void Reset()
		{
			Unload();
			quit = false;
			Time.time = 0;
			Time.frameCount = 0;
			Time.timeScale = 1;
			Input.Clear();
			GUI.calls.Clear();
			PlayerPrefs.DeleteAll();
		}

		/// <summary>Destroys every object and has the host's scene loader build that scene.</summary>
		public static void Load(int level)
		{
			Unload();
			Application.loadedLevel = level;
			Application.sceneLoader(level);
		}

		static void Unload()
		{
			foreach (GameObject g in scene.ToArray())
				Object.DestroyImmediate(g);
			pending.Clear();
			pendingLevel = null;
		}

		/// <summary>One frame: Awake and Start once, Update, OnGUI, due Invokes and coroutines, then Destroys and LoadLevel.</summary>
		public static void Step(float seconds)
		{
			Time.frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in Running().Where(b => !b.awoken))
			{
				b.awoken = true;
				Call(b, "Awake");
			}
			foreach (MonoBehaviour b in Running().Where(b => !b.started))
			{
				b.started = true;
				Call(b, "Start");
			}
			foreach (MonoBehaviour b in Running())
				Call(b, "Update");
			GUI.calls.Clear();
			foreach (MonoBehaviour b in Running())
				Call(b, "OnGUI");
			Input.Clear();
			foreach (Pending p in Due().Where(p => p.method != null || p.routine != null))
			{
				pending.Remove(p);
				if (!p.target)
					continue;
				if (p.routine != null)
					Resume((MonoBehaviour)p.target, p.routine);
				else if (!Call(p.target, p.method))
					Debug.Log("Trying to Invoke method: " + p.target.GetType().Name + "." + p.method + " couldn't be called.");
			}
			foreach (Pending p in Due().Where(p => p.method == null && p.routine == null))
			{
				pending.Remove(p);
				Object.DestroyImmediate(p.target);
			}
			if (pendingLevel.HasValue)
				Load(pendingLevel.Value);
		}

		static Pending[] Due()
		{
			return pending.Where(p => p.due <= Time.time).OrderBy(p => p.due).ToArray();
		}

		static MonoBehaviour[] Running()
		{
			return scene.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<MonoBehaviour>().Where(b => b.enabled && b).ToArray();
		}

		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if (!routine.MoveNext())
				return;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			pending.Add(new Pending { target = owner, routine = routine, due = Time.time + (wait == null ? 0 : wait.seconds) });
		}

		static MethodInfo Method(object target, string name, int arguments)
		{
			return target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= arguments);
		}

		/// <summary>Calls the method by name whatever its visibility, if the object has it, and says whether it had; an exception is logged, as the engine does.</summary>
		internal static bool Call(object target, string name, params object[] arguments)
		{
			MethodInfo method = Method(target, name, arguments.Length);
			if (method == null)
				return false;
			try
			{
				method.Invoke(target, arguments.Take(method.GetParameters().Length).ToArray());
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + target.GetType().Name + "." + name + ")");
			}
			return true;
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		/// <summary>Game time: it stands still at timeScale 0.</summary>
		public static float time { get; internal set; }
		public static int frameCount { get; internal set; }
		public static float timeScale = 1;
	}

	/// <summary>As in the engine, the size may not be read while a component is constructed (its constructor or field initializers): such a read is logged and gives 0.</summary>
	public static class Screen
	{
		internal static string constructing;

		public static int width { get { return Size("width", 1280); } }
		public static int height { get { return Size("height", 720); } }

		static int Size(string name, int size)
		{
			if (constructing == null)
				return size;
			Debug.Log("Screen." + name + " read while " + constructing + " is constructed: the engine allows it from Awake on.");
			return 0;
		}
	}

	public struct Touch
	{
		public int fingerId;
		public TouchPhase phase;
		public Vector2 position;
		public Vector2 deltaPosition;
	}

	/// <summary>The host sets keys, axes, touches and a click for the next frame only.</summary>
	public static class Input
	{
		public static readonly List<KeyCode> keys = new List<KeyCode>();
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static readonly List<Touch> touches = new List<Touch>();
		/// <summary>A mouse click in GUI coordinates (y from the top), or null.</summary>
		public static Vector2? click;
		internal static bool clickUsed;

		internal static void Clear()
		{
			clickUsed = false;
			keys.Clear();
			axes.Clear();
			touches.Clear();
			click = null;
		}

		public static bool anyKeyDown { get { return keys.Count > 0 || click.HasValue; } }
		public static int touchCount { get { return touches.Count; } }

		public static bool GetKeyDown(KeyCode key)
		{
			return keys.Contains(key);
		}

		public static float GetAxis(string axisName)
		{
			float value;
			return axes.TryGetValue(axisName, out value) ? value : 0;
		}

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}
	}

	/// <summary>Kept in memory only.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static string GetString(string key)
		{
			object value;
			return values.TryGetValue(key, out value) && value is string ? (string)value : "";
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		public static int GetInt(string key)
		{
			object value;
			return values.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void Save()
		{
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static RuntimePlatform platform = RuntimePlatform.Android;
		/// <summary>The host's scene names by level index, as the build settings list them.</summary>
		public static string[] levels = new string[0];
		/// <summary>The host's scene loader: builds the scene of that level index.</summary>
		public static Action<int> sceneLoader;

		public static void LoadLevel(int index)
		{
			Debug.Log("LoadLevel " + index);
			Engine.pendingLevel = index;
		}

		public static void LoadLevel(string name)
		{
			int index = Array.IndexOf(levels, name);
			if (index < 0)
				Debug.Log("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
			else
				LoadLevel(index);
		}

		public static void Quit()
		{
			Debug.Log("Quit");
			Engine.quit = true;
		}

		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL " + url);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message ?? "Null");
		}
	}

	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style)
		{
			Debug.Log("Activity indicator style " + style);
		}

		public static void StartActivityIndicator()
		{
			Debug.Log("Activity indicator started");
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent)
		{
		}
	}
}
