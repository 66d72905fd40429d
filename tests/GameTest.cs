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

	/// <summary>Typed lines, as the start takes them.</summary>
	protected static void Do(params string[] lines)
	{
		foreach (var line in lines)
			Program.Do(line);
	}
}

public class SplashTests : GameTest
{
	[Fact]
	public void SplashOpensMenuAfterFiveSecondsOfGameTime()
	{
		Do("wait 4.9");
		Assert.Equal("Loading", Engine.scene);
		Do("wait 0.1");
		Assert.Equal("Menu", Engine.scene);
	}
}
