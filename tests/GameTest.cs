using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The game's state is static and shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the example afresh at the splash, with the game's static state cleared.</summary>
public abstract class GameTest
{
	protected readonly List<string> Printed = new List<string>();

	protected GameTest()
	{
		Appcontroller.Reset();
		Appcontroller.isSound = Appcontroller.isMusic = true;
		Appcontroller.Drag = 0;
		Gamecontroller.SelectedFruit.Clear();
		ShopTrolley.count = 0;
		Player.Output = Printed.Add;
		Program.Start();
	}

	/// <summary>The screen point of place i in a scene's grid of nine that starts at x left.</summary>
	protected static string At(int i, float left) => FormattableString.Invariant($"{Scenes.Column(i, left)} {Scenes.Row(i)}");

	protected static void Do(params string[] commands)
	{
		foreach (var command in commands)
			Program.Do(command);
	}

	/// <summary>The first object of the scene, shown or hidden, by name or by parent/name.</summary>
	protected static GameObject Get(string path)
	{
		var names = path.Split('/');
		return Player.Objects.First(o => o.name == names[^1] && (names.Length == 1 || o.transform.parent?.gameObject.name == names[0]));
	}
}
