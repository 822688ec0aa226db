using System;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// Does the Unity player's part: loads a scene from the scene list and plays the typed input, one
/// command a line, frame by frame.
/// </summary>
public static class Player
{
	/// <summary>
	/// Set by press, cleared by release or by a press that does not respond.
	/// </summary>
	static GameObject pressed;

	public static void Play(int scene, TextReader input)
	{
		Start(scene);
		for (string line; (line = input.ReadLine()) != null;) Command(line);
	}

	public static void Start(int scene)
	{
		Engine.sceneList = Scenes.Build;
		Engine.Play(scene);
	}

	public static void Command(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		switch (words[0])
		{
			case "wait":
				// Seconds at 60 frames each: wait 4.4 runs 264 steps, wait 0.1 runs 6.
				for (int i = (int)Math.Round(Number(words[1]) * 60); i > 0; i--) Engine.Step();
				break;
			case "click":
				// Counts only if the object is active, has a tk2dButton and Click returns true.
				Engine.Step(() => Respond(words[1], GameObject.FindActive(words[1]) is GameObject o && o.TryGetComponent(out tk2dButton button) && button.Click()));
				break;
			case "press":
				Engine.Step(() =>
				{
					pressed = GameObject.FindActive(words[1]);
					bool responds = pressed != null && pressed.TryGetComponent(out UnityEngine.UI.Button button) && button.enabled;
					if (responds) pressed.SendMessage(Scenes.pointer[words[1]].down);
					else pressed = null;
					Respond(words[1], responds);
				});
				break;
			case "release":
				Engine.Step(() =>
				{
					// Up goes only to the object still held under this name; either way pressed is
					// cleared.
					if (pressed && pressed.name == words[1]) pressed.SendMessage(Scenes.pointer[words[1]].up);
					pressed = null;
				});
				break;
			case "drag":
				Drag(words);
				break;
			case "show":
				Show(words[1]);
				break;
			default:
				Console.WriteLine("unknown command: " + line);
				break;
		}
	}

	/// <summary>Mouse down on the object at its position, held at the target for some frames, then up.</summary>
	static void Drag(string[] words)
	{
		var dragged = GameObject.Find(words[1]);
		// A number here makes the target the point x y; otherwise it is an object's name.
		bool point = float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out _);
		Vector3 to = point ? new Vector3(Number(words[2]), Number(words[3])) : GameObject.Find(words[2]).transform.position;
		// Optional last word, truncated, default 1: drag kapra 40 40 20 holds 20 frames.
		int frames = words.Length > (point ? 4 : 3) ? (int)Number(words[point ? 4 : 3]) : 1;
		Input.mousePosition = dragged.transform.position;
		Engine.Step(() => dragged.SendMessage("OnMouseDown"));
		Input.mousePosition = to;
		for (int i = 0; i < frames; i++) Engine.Step(() => dragged.SendMessage("OnMouseDrag"));
		Engine.Step(() => dragged.SendMessage("OnMouseUp"));
	}

	static void Show(string name)
	{
		var o = GameObject.FindActive(name);
		if (o == null)
		{
			Console.WriteLine(name + " not found");
			return;
		}
		Vector3 at = o.transform.position, scale = o.transform.localScale;
		float alpha = o.TryGetComponent(out tk2dSprite sprite) ? sprite.color.a : 1;
		Console.WriteLine($"{name} at ({Text(at.x)}, {Text(at.y)}) scale ({Text(scale.x)}, {Text(scale.y)}) alpha {Text(alpha)}");
	}

	static void Respond(string name, bool responds)
	{
		if (!responds) Console.WriteLine(name + " does not respond");
	}

	static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

	/// <summary>
	/// Adding 0.0 turns -0 into 0, so tiny negatives print 0.00, not -0.00.
	/// </summary>
	static string Text(float value) => (Math.Round(value, 2) + 0.0).ToString("0.00", CultureInfo.InvariantCulture);
}
