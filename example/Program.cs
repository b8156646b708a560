/*
 * Run turns each line's words into one action: click, key and touch fill Input, hit, enter and
 * leave call the host's physics in Scenes, and frames steps the engine. Input takes effect only at
 * the next frames command, because Engine.Step reads it and clears it after OnGUI.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Does the host's part: starts the scene named on the command line, then reads commands, one a
/// line, until quit, Application.Quit or the end of the input. The engine's log goes to standard
/// output as it comes.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		Scenes.Start(args.Length > 0 ? args[0] : "menu");
		string line;
		// Engine.quit is tested before reading, so a game that quits during a frames command ends
		// the loop without waiting for another line.
		while (!Engine.quit && (line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			// A missing word (IndexOutOfRange), a bad number (Format) or an unknown key or phase
			// name (Argument, from Enum.Parse) only prints Not understood; any other exception
			// ends the program.
			try
			{
				if (words.Length > 0)
					Run(words);
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException || e is NullReferenceException)
			{
				Console.WriteLine("Not understood: " + line);
			}
		}
	}

	static void Run(string[] words)
	{
		switch (words[0])
		{
			case "frames":
				Scenes.Frames(int.Parse(words[1]));
				break;
			case "click":
				Input.click = new Vector2(float.Parse(words[1]), float.Parse(words[2]));
				break;
			case "key":
				Input.keys.Add(Enum.Parse<KeyCode>(words[1]));
				break;
			case "touch":
				// The delta needs both DX and DY: touch 0 Moved 100 200 5 has six words, so the
				// delta stays zero.
				Input.touches.Add(new Touch
				{
					fingerId = int.Parse(words[1]),
					phase = Enum.Parse<TouchPhase>(words[2]),
					position = new Vector2(float.Parse(words[3]), float.Parse(words[4])),
					deltaPosition = words.Length > 6 ? new Vector2(float.Parse(words[5]), float.Parse(words[6])) : Vector2.zero
				});
				break;
			case "hit":
				Scenes.Hit(words[1]);
				break;
			case "enter":
				Scenes.Trigger(words[1], "OnTriggerEnter");
				break;
			case "leave":
				Scenes.Trigger(words[1], "OnTriggerExit");
				break;
			case "gui":
				foreach (GUI.Call call in GUI.calls)
					Console.WriteLine(call);
				break;
			case "objects":
				foreach (GameObject g in UnityEngine.Object.FindObjectsOfType(typeof(GameObject)))
				{
					Animation clips = g.animation;
					string playing = clips ? string.Join(" ", clips.Cast<AnimationState>().Where(s => clips.IsPlaying(s.name)).Select(s => s.name)) : "";
					Console.WriteLine(g.name + " at " + g.transform.position + " facing " + g.transform.eulerAngles.y.ToString("0") + (playing.Length > 0 ? " playing " + playing : ""));
				}
				break;
			default:
				Console.WriteLine("Commands: frames N, click X Y, key NAME, touch ID PHASE X Y [DX DY], hit NAME, enter NAME, leave NAME, gui, objects, quit");
				break;
		}
	}
}
