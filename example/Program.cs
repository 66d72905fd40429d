// The start: a console program that does the engine's part for the game's scripts. It builds each
// scene, runs frames and reads typed lines until the input ends or the game quits:
//   tap NAME             a button press: the public method NAME of the scene's script
//   escape               the Android back key, held for one frame
//   wait SECONDS         frames for that much game time
//   touch OBJECT [BY]    BY's collider (the player's when left out) enters OBJECT's trigger
// After each line it prints the scene and its active objects.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		Start();
		Console.WriteLine(State());
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Console.WriteLine(Do(line));
	}

	/// <summary>Registers the scenes and opens the first one, "Loading".</summary>
	public static void Start()
	{
		Engine.scenes["Loading"] = () => new GameObject("Loading").AddComponent<Loading>();
		Engine.scenes["Menu"] = () => Fill<Menu>("exitPanel", "controlPanel", "settingPanel", "musicOFFImg", "soundOFFImg");
		Engine.scenes["Store"] = () => Fill<CarSelection>("interNotAvailable", "pleaseSeeCompleteAdd", "errorToloadAdd",
			"unAableToPurchase", "purchasesccessfully", "purchasesPanel");
		Engine.scenes["City Level Selection"] = CityLevelSelection;
		Engine.scenes["Gameplay"] = Gameplay;
		Engine.quit = false;
		Engine.Load("Loading");
		Engine.Frame();
	}

	/// <summary>Does one typed line and returns the state that follows.</summary>
	public static string Do(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words.FirstOrDefault())
		{
			case "tap":
				Tap(words.ElementAtOrDefault(1));
				Engine.Frame();
				break;
			case "escape":
				Engine.Frame(KeyCode.Escape);
				break;
			case "wait":
				for (var frames = Math.Round(double.Parse(words[1], CultureInfo.InvariantCulture) / Engine.FrameLength); frames > 0; frames--)
					Engine.Frame();
				break;
			case "touch":
				Touch(words.ElementAtOrDefault(1), words.ElementAtOrDefault(2) ?? "player");
				Engine.Frame();
				break;
			default:
				Console.Error.WriteLine("unknown line: " + line);
				break;
		}
		return State();
	}

	static void Tap(string method)
	{
		var script = Engine.Scripts().FirstOrDefault(s => s.GetType().GetMethod(method ?? "", Type.EmptyTypes) != null);
		if (script == null)
			Console.Error.WriteLine("no button method " + method);
		else
			Engine.Send(script, method);
	}

	static void Touch(string target, string by)
	{
		var active = Engine.objects.Where(o => o.activeInHierarchy).ToList();
		var trigger = active.FirstOrDefault(o => o.name == target);
		var collider = active.Select(o => o.GetComponent<Collider>())
			.FirstOrDefault(c => c != null && (c.gameObject.name == by || c.transform.root.gameObject.name == by));
		if (trigger == null || collider == null)
			Console.Error.WriteLine("no object " + target + " or no collider on " + by);
		else
			foreach (var script in trigger.GetComponents<MonoBehaviour>())
				Engine.Send(script, "OnTriggerEnter", collider);
	}

	public static string State()
	{
		var parts = new List<string> { Engine.scene + ":" };
		foreach (var o in Engine.objects.Where(o => o.activeInHierarchy))
		{
			var text = o.GetComponent<Text>();
			var source = o.GetComponent<AudioSource>();
			parts.Add(text != null ? o.name + "=" + text.text : source != null && !source.enabled ? o.name + "[off]" : o.name);
		}
		if (Engine.scene == "Gameplay")
		{
			parts.Add("wheelY=" + GameObject.Find("wheel").transform.eulerAngles.Y.ToString(CultureInfo.InvariantCulture));
			parts.Add("detectDropPoint=" + DropPoint.detectDropPoint);
		}
		return string.Join(" ", parts);
	}

	/// <summary>
	/// A menu scene as the editor would hold it: the "Click" source, the script, and an object named
	/// after each GameObject field (the named ones hidden), a Text for each Text field and a clip for
	/// each AudioClip field; musicPause and soundPause carry an AudioSource.
	/// </summary>
	static T Fill<T>(params string[] hidden) where T : MonoBehaviour, new()
	{
		new GameObject("Click").AddComponent<AudioSource>();
		var script = new GameObject(typeof(T).Name).AddComponent<T>();
		foreach (var field in typeof(T).GetFields())
		{
			if (field.FieldType == typeof(AudioClip))
				field.SetValue(script, new AudioClip { name = field.Name });
			else if (field.FieldType == typeof(Text))
				field.SetValue(script, new GameObject(field.Name).AddComponent<Text>());
			else if (field.FieldType == typeof(GameObject))
			{
				var o = new GameObject(field.Name);
				o.SetActive(!hidden.Contains(field.Name));
				if (field.Name.EndsWith("Pause"))
					o.AddComponent<AudioSource>();
				field.SetValue(script, o);
			}
		}
		return script;
	}

	/// <summary>The messages sit in infoPanel, each hidden until its level is picked.</summary>
	static void CityLevelSelection()
	{
		var messages = Enumerable.Range(1, 10).Select(n => "msg" + n).ToArray();
		var levels = Fill<CityLevels>(messages.Concat(new[] { "Loading", "infoPanel", "secondFive" }).ToArray());
		foreach (var message in messages)
			((GameObject)typeof(CityLevels).GetField(message).GetValue(levels)).transform.parent = levels.infoPanel.transform;
	}

	static void Gameplay()
	{
		var player = new GameObject("player") { tag = "Player" };
		var body = new GameObject("playerBody");
		body.transform.parent = player.transform;
		body.AddComponent<Collider>();
		var coinSound = new GameObject("coinSound");
		coinSound.AddComponent<AudioSource>();
		coinSound.SetActive(false);
		var score = new GameObject("LevelScore").AddComponent<Text>();
		foreach (var name in new[] { "coin1", "coin2" })
		{
			var coin = new GameObject(name).AddComponent<CoinCollect>();
			coin.coinSound = coinSound;
			coin.LevelScore = score;
		}
		new GameObject("dropPoint").AddComponent<DropPoint>();
		new GameObject("resetTrigger").AddComponent<ResetPosition>();
		var wheel = new GameObject("wheel").AddComponent<WheelRotate>();
		wheel.body = wheel.gameObject;
		new GameObject("car").AddComponent<Collider>();
	}
}
