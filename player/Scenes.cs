using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The build settings' scene list. Each scene holds what its scene file would and nothing else: the
/// object carrying its script, the references its inspector sets, each tk2d button's target, message
/// and first state, and the few things no GameObject.Find can make. The rest comes from Find.
/// </summary>
public static class Scenes
{
	/// <summary>The UI buttons' pointer-down and pointer-up messages, as their event triggers send them.</summary>
	public static readonly Dictionary<string, (string down, string up)> pointer = new Dictionary<string, (string, string)>
	{
		["air_pump1"] = ("Enter", "Exit"),
		["pipe"] = ("enter", "exit"),
	};

	public static void Build(int index)
	{
		switch (index)
		{
			case 0:
				var menu = Script<main_menu>("main_menu").gameObject;
				Tk2dButton("play", menu, "play", true);
				Tk2dButton("rate", menu, "ratebtnaction", true);
				break;
			case 1:
				Script<loading>("loading");
				break;
			case 2:
				Script<story>("story");
				break;
			case 3:
				Next(Script<selection>("selection").gameObject, false);
				break;
			case 4:
				var repair = Script<repairing>("repairing").gameObject;
				foreach (var step in new[] { "cloth", "hammer", "cut", "weld", "box", "engine_oil", "oil" }) Tk2dButton(step, repair, step, false);
				Tk2dButton("petrol_pipe", repair, "petrol", false);
				Tk2dButton("petrol", repair, "petrolpipe", false);
				Next(repair, false);
				Path("cutter_path", new Vector3(2.9f, 1.2f), new Vector3(2.6f, 0.9f), new Vector3(2.9f, 0.6f));
				Path("cutter_path1", new Vector3(1.9f, 1.2f), new Vector3(1.6f, 0.9f), new Vector3(1.9f, 0.6f));
				break;
			case 5:
				var wheels = Script<air_pump>("air_pump");
				wheels.pump = UIButton<air_script>("air_pump1").gameObject;
				var needle = new GameObject("meter_needle");
				var needleCollider = Script<collision>("needle_collider");
				needleCollider.transform.parent = needle.transform;
				needleCollider.gameObject.AddComponent<BoxCollider2D>();
				// The gauge's zones on the needle's sweep, met about 2, 4 and 6 s into a hold.
				Zone("collider1", -0.5f, -0.98f);
				Zone("collider2", -0.82f, -0.48f);
				Zone("collider3", -0.89f, 0.46f);
				Tk2dButton("drill", wheels.gameObject, "drill", false);
				for (int t = 1; t <= 6; t++) Tk2dButton("t" + t, wheels.gameObject, "t" + t, true);
				Tk2dButton("Gas", wheels.gameObject, "gas", false);
				Next(wheels.pump, true);
				Greyed("back", needleCollider.gameObject, "back", true);
				break;
			case 6:
				Next(Script<washing_selection>("washing_selection").gameObject, false);
				break;
			case 7:
				var wash = Script<washing>("washing");
				var pipe = UIButton<pipe_action>("pipe");
				wash.pipe = pipe.gameObject;
				pipe.pump = pipe.gameObject;
				Sprite("bubble_layer").color.a = 0;
				Sprite("water_layer").color.a = 0;
				Next(wash.gameObject, false);
				break;
			case 8:
				Next(Script<paint_selection>("paint_selection").gameObject, false);
				break;
			case 9:
				var end = Script<end>("end").gameObject;
				Tk2dButton("replay", end, "replay", true);
				Tk2dButton("home", end, "home", true);
				Script<dontdestroy>("cars");
				Script<dontdestroy>("tires");
				break;
		}
	}

	static T Script<T>(string name) where T : MonoBehaviour => new GameObject(name).AddComponent<T>();

	static tk2dSprite Sprite(string name) => new GameObject(name).AddComponent<tk2dSprite>();

	static tk2dSprite Tk2dButton(string name, GameObject target, string message, bool on)
	{
		var sprite = Sprite(name);
		var button = sprite.gameObject.AddComponent<tk2dButton>();
		button.targetObject = target;
		button.messageName = message;
		button.enabled = on;
		return sprite;
	}

	static void Next(GameObject target, bool on) => Greyed("next", target, "next", on);

	/// <summary>A button greyed until its step is done; where it starts on, its collider is off instead.</summary>
	static void Greyed(string name, GameObject target, string message, bool on)
	{
		var sprite = Tk2dButton(name, target, message, on);
		sprite.color.a = 0.5f;
		if (on) sprite.gameObject.AddComponent<BoxCollider2D>().enabled = false;
	}

	static T UIButton<T>(string name) where T : MonoBehaviour
	{
		var script = Script<T>(name);
		script.gameObject.AddComponent<UnityEngine.UI.Button>();
		script.gameObject.AddComponent<Image>();
		return script;
	}

	static void Zone(string tag, float x, float y)
	{
		var zone = new GameObject(tag) { tag = tag };
		zone.transform.position = new Vector3(x, y);
		zone.AddComponent<BoxCollider2D>().size = new Vector2(0.02f, 0.02f);
	}

	static void Path(string name, params Vector3[] nodes)
	{
		var path = new GameObject(name).AddComponent<iTweenPath>();
		path.pathName = name;
		path.nodes = nodes;
	}
}
