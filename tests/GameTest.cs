using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as the start does, on the splash with empty PlayerPrefs, and reads
/// what the stand-ins write on standard output (sounds, ads, addresses) and in the player log.
/// </summary>
public abstract class GameTest
{
	protected readonly StringWriter output = new StringWriter();
	protected readonly StringWriter log = new StringWriter();

	protected GameTest()
	{
		PlayerPrefs.DeleteAll();
		Console.SetOut(output);
		Console.SetError(log);
		Program.Start();
	}

	/// <summary>Opens a scene with the start's builder, as a scene load does, and runs its first frame.</summary>
	protected static void Open(string scene)
	{
		Engine.Load(scene);
		Engine.Frame();
	}

	protected static bool Shown(string name) => GameObject.Find(name) != null;

	/// <summary>Typed lines, as the start takes them.</summary>
	protected static void Do(params string[] lines)
	{
		foreach (var line in lines)
			Program.Do(line);
	}
}
