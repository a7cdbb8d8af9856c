// The engine's part of the game: builds a station's scene from its build index, wires its script,
// camera, buttons, tags and children, and plays the player's typed commands. The start and the
// tests both use it.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Factory
{
	/// <summary>
	/// Keys are build indices. There is no 7, so Load(7) returns false. Keys 8 to 10 map to the s7
	/// to s9 scripts.
	/// </summary>
	static readonly Dictionary<int, Type> Stations = new Dictionary<int, Type>
	{
		{ 1, typeof(s1_MetalCutting) },
		{ 2, typeof(s2_BoardCutting) },
		{ 3, typeof(s3_Parts) },
		{ 4, typeof(s4_Testing) },
		{ 5, typeof(s5_Packing) },
		{ 6, typeof(s6_Screen) },
		{ 8, typeof(s7_KitFix) },
		{ 9, typeof(s8_ScreenFix) },
		{ 10, typeof(s9_LCDPacking) },
	};

	/// <summary>Loads build index N; false when that level is not in this code.</summary>
	public static bool Load(int index)
	{
		// Returns before NewScene, so a direct call with an unknown index leaves the current scene
		// as it was. After a level load, Engine has already cleared the scene and stops on this
		// false.
		if (!Stations.TryGetValue(index, out Type script))
			return false;
		Engine.NewScene();
		// Application.LoadLevel only records the level; at the end of the frame Engine rebuilds it
		// through this method.
		Engine.LevelLoader = Load;
		// Camera.main finds the camera by this name, and Engine.Mouse needs it to turn a drag's
		// world point into a mouse position.
		new GameObject("tk2dCamera").AddComponent<Camera>();
		GameObject station = new GameObject(script.Name);
		station.AddComponent(script);
		Button("next", station, "next");
		// Indices 6 and 8 take the default case and get only the presser.
		switch (index)
		{
			case 1:
				Button("presser", station, "Press");
				Button("machine3", station, "Machine3");
				break;
			case 2:
				Button("btn1", station, "Btn1");
				Button("btn3", station, "Btn2");
				Button("btn5", station, "Btn3");
				break;
			case 3:
				// Each of btn1 to btn6 sends Btns with its own number, so btn4 calls Btns(4).
				for (int i = 1; i <= 6; i++)
					Button("btn" + i, station, "Btns", i);
				break;
			case 4:
				// Find makes each missing name as a blank object, so tagging also brings these
				// parts into the scene.
				Tag("parts", "part1", "part2", "part3", "part4");
				break;
			case 5:
				Tag("pcs", "pc1", "pc2", "pc3", "pc4");
				break;
			case 9:
				Tag("stands", "stand1", "stand2");
				Button("presser", station, "Press");
				break;
			case 10:
				foreach (string message in new[] { "home", "replay", "rate" })
					Button(message, station, message);
				Tag("pcs", "screen1", "screen2");
				for (int i = 1; i <= 2; i++)
				{
					// Setting parent keeps the world position. From then on lcd and stand move
					// with their screen.
					GameObject.Find("lcd" + i).transform.parent = GameObject.Find("screen" + i).transform;
					GameObject.Find("stand" + i).transform.parent = GameObject.Find("screen" + i).transform;
				}
				break;
			default:
				Button("presser", station, "Press");
				break;
		}
		return true;
	}

	static void Button(string name, GameObject target, string message, object argument = null)
	{
		// A missing name is made blank by Find. The argument reaches the target only when its
		// method takes a parameter.
		tk2dButton button = GameObject.Find(name).AddComponent<tk2dButton>();
		button.targetObject = target;
		button.messageName = message;
		button.messageArgument = argument;
	}

	static void Tag(string tag, params string[] names)
	{
		foreach (string name in names)
			GameObject.Find(name).tag = tag;
	}

	/// <summary>Plays one command: wait S, tap NAME, drag NAME X Y or show NAME.</summary>
	public static void Play(string command)
	{
		// A null separator splits on any whitespace; a blank line gives no words and does nothing.
		string[] word = command.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0)
			return;
		// Invariant culture means "1.5" parses the same on every machine.
		if (word[0] == "wait" && word.Length == 2 && float.TryParse(word[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
		{
			// 1.5 s runs 75 frames. Math.Round rounds to even, so 0.01 s gives round(0.5) = 0
			// frames. The loop stops early if a level load has stopped the engine.
			for (int frames = (int)Math.Round(seconds / Engine.FrameTime); frames > 0 && !Engine.Stopped; frames--)
				Engine.Frame();
		}
		else if (word[0] == "tap" && word.Length == 2)
		{
			GameObject pressed = GameObject.Find(word[1]);
			// The tap is that frame's input, after Start and before Update. An object without a
			// button ignores it, and a disabled button does nothing.
			Engine.Frame(() => pressed.GetComponent<tk2dButton>()?.Tap());
		}
		else if (word[0] == "drag" && word.Length == 4
			&& float.TryParse(word[2], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)
			&& float.TryParse(word[3], NumberStyles.Float, CultureInfo.InvariantCulture, out float y))
		{
			// A drag takes three frames: down at the object's current position, then drag and up
			// at (x, y, 0). Each event reaches the object only if it has a BoxCollider.
			GameObject held = GameObject.Find(word[1]);
			Engine.Frame(() => Engine.Mouse(held, held.transform.position, "OnMouseDown"));
			Engine.Frame(() => Engine.Mouse(held, new Vector3(x, y), "OnMouseDrag"));
			Engine.Frame(() => Engine.Mouse(held, new Vector3(x, y), "OnMouseUp"));
		}
		else if (word[0] == "show" && word.Length == 2)
			Show(GameObject.Find(word[1]));
		else
			Console.WriteLine("unknown command: " + command.Trim() + " (wait S, tap NAME, drag NAME X Y, show NAME)");
	}

	static void Show(GameObject shown)
	{
		string line = shown.name + " at " + shown.transform.position;
		tk2dSprite sprite = shown.GetComponent<tk2dSprite>();
		if (sprite != null)
			line += string.Format(CultureInfo.InvariantCulture, ", sprite {0}, alpha {1:0.##}, order {2}", sprite.spriteName, sprite.color.a, sprite.SortingOrder);
		tk2dButton button = shown.GetComponent<tk2dButton>();
		if (button != null)
			line += button.enabled ? ", button enabled" : ", button disabled";
		Console.WriteLine(line);
	}
}
