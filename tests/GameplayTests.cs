/*
 * Tests for the Gameplay scene, built by the start's Gameplay builder after the splash. Touch
 * lines feed the coins, the drop point and the reset trigger, and plain frames turn the wheel.
 * They check the LevelScore text, static fields and the player log.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameplayTests : GameTest
{
	public GameplayTests()
	{
		Open("Gameplay");
	}

	static string Score() => GameObject.Find("LevelScore").GetComponent<Text>().text;

	[Fact]
	public void PlayerCollectsCoinsIntoOneSharedTotal()
	{
		// The car's collider is not the player's, so the score text stays unset and the coin sound
		// stays hidden.
		Do("touch coin1 car");
		Assert.Null(Score());
		Assert.False(Shown("coinSound"));

		Do("touch coin1 playerBody");
		var total = int.Parse(Score());
		// A second touch of the same coin must leave the total as it was.
		Do("touch coin1 playerBody");
		Assert.Equal(total.ToString(), Score());
		Assert.True(Shown("coinSound"));
		// 0.2 s rounds to 13 frames of 1/64 s; by then coin1 must be gone and the sound hidden
		// again.
		Do("wait 0.2");
		Assert.DoesNotContain(Engine.objects, o => o.name == "coin1");
		Assert.False(Shown("coinSound"));

		// The reload rebuilds the coins and the score text, yet the next coin adds 5 to the
		// earlier total. "player" matches because playerBody's root is player.
		Open("Gameplay");
		Do("touch coin2 player");
		Assert.Equal((total + 5).ToString(), Score());
	}

	[Fact]
	public void DropPointDetectsOnlyThePlayer()
	{
		// Set to true before the reload, so the assertion shows that opening the scene clears it.
		DropPoint.detectDropPoint = true;
		Open("Gameplay");
		Assert.False(DropPoint.detectDropPoint);
		Do("touch dropPoint car");
		Assert.False(DropPoint.detectDropPoint);
		Do("touch dropPoint");
		Assert.True(DropPoint.detectDropPoint);
	}

	[Fact]
	public void ResetTriggerCountsEachPlayerEntry()
	{
		ResetPosition.counter = 5;
		Open("Gameplay");
		Assert.Equal(0, ResetPosition.counter);
		Do("touch resetTrigger car", "touch resetTrigger", "touch resetTrigger");
		Assert.Equal(2, ResetPosition.counter);
		// Each player entry logs the new counter; the car's entry logs nothing.
		Assert.Equal("1\n2\n", log.ToString());
	}

	[Fact]
	public void WheelTurnsSpeedTimesFrameTimeAboutY()
	{
		var wheel = GameObject.Find("wheel").transform;
		var before = wheel.eulerAngles.Y;
		Engine.Frame();
		// At timeScale 1 each frame turns the wheel 4000 × 1/64 = 62.5 degrees, compared to three
		// decimal places.
		Assert.Equal((before + 4000 * Time.deltaTime) % 360, wheel.eulerAngles.Y, 3);
	}
}
