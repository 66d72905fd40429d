/*
 * Tests for the City Level Selection scene: picking a level and going back, the two pages, locks
 * taken from the "lv" keys, and the timed move to Gameplay. Locks are l2 to l10 and messages msg1
 * to msg10.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	/// <summary>
	/// Range(2, 9) yields l2 through l10; level 1 has no lock.
	/// </summary>
	static readonly string[] Locks = Enumerable.Range(2, 9).Select(n => "l" + n).ToArray();
	static readonly string[] Messages = Enumerable.Range(1, 10).Select(n => "msg" + n).ToArray();

	/// <summary>
	/// Feeds the theories the numbers 1 through last.
	/// </summary>
	public static IEnumerable<object[]> Upto(int last) => Enumerable.Range(1, last).Select(n => new object[] { n });

	[Theory]
	[MemberData(nameof(Upto), 10)]
	public void LevelShowsItsMessageAndBackToPanelReturns(int level)
	{
		// 99 is set first, so the assertion shows that opening the scene resets levelNo to 0.
		CityLevels.levelNo = 99;
		Open("City Level Selection");
		Assert.Equal(0, CityLevels.levelNo);
		Do("tap level" + level);
		Assert.Equal(level, CityLevels.levelNo);
		Assert.True(Shown("infoPanel"));
		// Only the picked level's message is shown; the other nine stay hidden inside infoPanel.
		Assert.Equal(new[] { "msg" + level }, Messages.Where(Shown));
		Assert.False(Shown("Buttons") || Shown("Buttons1") || Shown("Buttons2"));
		Do("tap backToPanel");
		Assert.True(Shown("Buttons") && Shown("Buttons1") && Shown("Buttons2"));
		Assert.False(Shown("infoPanel"));
		Assert.Contains("ad: BackPress1", output.ToString());
		// level % 10 + 1 picks the next level and wraps 10 to 1; only its message may show, so
		// backToPanel must have hidden the last one.
		Do("tap level" + (level % 10 + 1));
		Assert.Equal(new[] { "msg" + (level % 10 + 1) }, Messages.Where(Shown));
	}

	[Fact]
	public void LeftAndRightShowTheTwoPages()
	{
		Open("City Level Selection");
		Do("tap right");
		Assert.True(Shown("secondFive") && !Shown("firstTen"));
		Do("tap left");
		Assert.True(Shown("firstTen") && !Shown("secondFive"));
	}

	[Theory]
	[MemberData(nameof(Upto), 9)]
	public void ClearedLevelHidesOnlyTheNextLock(int cleared)
	{
		// Clearing level n unlocks n + 1: for 3, only l4 is hidden and l2, l3 and l5 to l10 stay
		// shown.
		PlayerPrefs.SetInt("lv" + cleared, 1);
		Open("City Level Selection");
		Assert.Equal(Locks.Where(l => l != "l" + (cleared + 1)), Locks.Where(Shown));
	}

	[Fact]
	public void NextSwapsBannersAndOpensGameplayAfterFiveSeconds()
	{
		Open("City Level Selection");
		Do("tap level1", "tap next");
		Assert.True(Shown("Loading"));
		Assert.False(Shown("infoPanel"));
		// The trailing newline requires the ad line to carry no argument after the name.
		foreach (var ad in new[] { "HideAdmobSmallBannerAtTopLeft", "HideAdmobSmallBannerAtTopRight",
			"ShowAdmobLargeBannerAtBottomLeft", "ShowAdmobLargeBannerAtBottomRight" })
			Assert.Contains("ad: " + ad + "\n", output.ToString());
		// 4.9 s is 314 frames and 0.1 s is 6 more, 320 in all, or 5 s at 64 frames a second, so
		// the switch falls between them.
		Do("wait 4.9");
		Assert.Equal("City Level Selection", Engine.scene);
		Do("wait 0.1");
		Assert.Equal("Gameplay", Engine.scene);
	}
}
