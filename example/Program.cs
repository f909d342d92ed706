// The start: does the engine's host part. It builds each scene's objects (Scenes.cs), reads typed
// commands, one a line, turns them into touches, keys, GUI clicks, messages and time for the
// engine stand-in's player loop, and shows the scene.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Start();
		string line;
		while (!Player.Quit && (line = Console.ReadLine()) != null)
			Do(line);
	}

	/// <summary>Starts the game at the splash, level 0.</summary>
	public static void Start()
	{
		Player.Scenes = Scenes.All;
		Player.Open(0);
	}

	/// <summary>
	/// level N | tap X Y | drag X1 Y1 X2 Y2 | key escape | wait SECONDS | click X Y |
	/// send OBJECT METHOD [ARG] | show
	/// </summary>
	public static void Do(string line)
	{
		var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float N(int i) => float.Parse(w[i], CultureInfo.InvariantCulture);
		Vector2 At(int i) => new Vector2(N(i), N(i + 1));
		try
		{
			switch (w.FirstOrDefault())
			{
				case null: break;
				case "level": Player.Load(int.Parse(w[1])); Player.Frame(); break;
				case "tap":
					Player.Touch(TouchPhase.Began, At(1));
					Player.Touch(TouchPhase.Ended, At(1));
					break;
				case "drag":
					Player.Touch(TouchPhase.Began, At(1));
					Player.Touch(TouchPhase.Moved, At(3));
					Player.Touch(TouchPhase.Ended, At(3));
					break;
				case "key" when w[1] == "escape": Player.Key(KeyCode.Escape); break;
				case "wait": Player.Wait(N(1)); break;
				case "click": Player.Click(At(1)); break;
				case "send":
					Player.SendMessage(w[1], w[2], w.Length > 3 ? w[3] : null);
					Player.Frame();
					break;
				case "show":
					foreach (var o in Player.Objects)
						Player.Output(Describe(o));
					break;
				default: Player.Output("Unknown command: " + line); break;
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
		{
			Player.Output("Cannot read: " + line);
		}
	}

	static string Describe(GameObject o)
	{
		string path = o.name;
		for (var p = o.transform.parent; p != null; p = p.parent)
			path = p.gameObject.name + "/" + path;
		string text = $"{path}: {(o.activeInHierarchy ? "active" : "hidden")} at {o.transform.position}";
		if (o.tag != "Untagged")
			text += ", tag " + o.tag;
		if (o.GetComponent<SpriteRenderer>() is SpriteRenderer s)
			text += $", sprite {s.sprite?.name}, colour {s.color}";
		if (o.GetComponent<Collider2D>() is Collider2D c)
			text += ", collider " + (c.enabled ? "on" : "off");
		if (o.GetComponent<Animator>() is Animator a)
			text += $", animator speed {a.speed}" + string.Concat(a.floats.Select(f => $" {f.Key} {f.Value}"));
		if (o.GetComponent<Camera>() is Camera camera)
			text += $", aspect {camera.aspect:0.####}";
		return text;
	}
}
