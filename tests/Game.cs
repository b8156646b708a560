using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts a scene of the example's as a new game, with the engine's log captured, and gives input
/// as the host does.
/// </summary>
static class Game
{
	public static StringWriter log;

	public static void Start(string scene, int frames = 1)
	{
		Engine.Reset();
		log = new StringWriter();
		Console.SetOut(log);
		Scenes.Start(scene);
		Assert.DoesNotContain("is constructed", log.ToString());
		Scenes.Frames(frames);
	}

	/// <summary>
	/// Clicks the middle of the last frame's button of that style or texture, then steps one more
	/// frame that shows what it did.
	/// </summary>
	public static void Click(string button)
	{
		Rect r = GUI.calls.Last(c => c.kind == "Button" && c.name == button).rect;
		Input.click = new Vector2(r.x + r.width / 2, r.y + r.height / 2);
		Scenes.Frames(2);
	}

	public static void Key(KeyCode key)
	{
		Input.keys.Add(key);
		Scenes.Frames(1);
	}

	public static void Touch(int finger, TouchPhase phase, float x, float y, float dx = 0)
	{
		Input.touches.Add(new Touch { fingerId = finger, phase = phase, position = new Vector2(x, y), deltaPosition = new Vector2(dx, 0) });
		Scenes.Frames(1);
	}

	public static bool Drew(string name, string text = "")
	{
		return GUI.calls.Any(c => c.name == name && c.text == text);
	}

	public static T Get<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	public static bool Playing(string name, string clip)
	{
		return GameObject.Find(name).animation.IsPlaying(clip);
	}

	public static int Count(string name)
	{
		return UnityEngine.Object.FindObjectsOfType(typeof(GameObject)).Count(g => g.name == name);
	}
}
