/*
 * Tests for the splash and the Menu scene. They cover the timed switch to Menu, the quit, control
 * and setting panels, and the music and sound toggles on their audio sources. Also checked are the
 * store links and the same settings applied when Store or level selection opens. Each test starts
 * on the splash with empty PlayerPrefs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void SplashOpensMenuAfterFiveSecondsOfGameTime()
	{
		// With the frame the start runs, 4.9 s of frames stays short of 5 s and 0.1 s more goes
		// past it.
		Do("wait 4.9");
		Assert.Equal("Loading", Engine.scene);
		Do("wait 0.1");
		Assert.Equal("Menu", Engine.scene);
	}

	[Fact]
	public void OpeningMenuResetsCarCounterAndSwapsBanners()
	{
		// Set to 3 first, so the assertion shows that the Menu opening resets it.
		CarSelection.Counter = 3;
		Do("wait 5");
		Assert.Equal(0, CarSelection.Counter);
		foreach (var ad in new[] { "HideAdmobLargeBannerAtBottomLeft", "HideAdmobLargeBannerAtBottomRight",
			"ShowAdmobSmallBannerTopLeft", "ShowAdmobSmallBannerTopRight" })
			Assert.Contains("ad: " + ad + "\n", output.ToString());
	}

	[Fact]
	public void QuitPanelFromButtonOrBackKey()
	{
		Open("Menu");
		// exited, no and yes are public methods that Tap finds on the Menu script by name.
		Do("tap exited");
		Assert.True(Shown("exitPanel"));
		Assert.False(Shown("buttons"));
		Assert.Contains("ad: ShowLevelPauseCompleteQuitAds Quit", output.ToString());
		Do("tap no");
		Assert.True(Shown("buttons"));
		Assert.False(Shown("exitPanel"));
		// The back key, held for one frame, must open the same exit panel as the button.
		Do("escape");
		Assert.True(Shown("exitPanel"));
		Assert.False(Shown("buttons"));
		Do("tap yes");
		Assert.True(Engine.quit);
	}

	[Theory]
	[InlineData("buttonControl", "Button")]
	[InlineData("tiltControl", "Tilt")]
	[InlineData("steeringControl", "Steering")]
	public void PlayChoosesControlAndOpensLevels(string button, string control)
	{
		Open("Menu");
		// setting is tapped first so the later back tap is seen to close the settings panel as
		// well.
		Do("tap setting", "tap play");
		Assert.True(Shown("controlPanel"));
		Assert.False(Shown("buttons"));
		Do("tap back");
		Assert.True(Shown("buttons"));
		Assert.False(Shown("controlPanel") || Shown("settingPanel"));
		Assert.Contains("ad: BackPress1", output.ToString());
		Do("tap play", "tap " + button);
		// Each control button stores its own value under "Control" and loads the level scene in
		// the same tap.
		Assert.Equal(control, PlayerPrefs.GetString("Control"));
		Assert.Equal("City Level Selection", Engine.scene);
	}

	[Theory]
	[InlineData("music", "musicPause", "musicOnImg", "musicOFFImg")]
	[InlineData("sound", "soundPause", "soundOnImg", "soundOFFImg")]
	public void SettingToggleTurnsSourceOffThenOn(string key, string source, string onImage, string offImage)
	{
		Open("Menu");
		Do("tap setting");
		Assert.True(Shown("settingPanel"));
		Do("tap " + key);
		// The first tap stores 1 and turns the source off; the second stores 2 and turns it on
		// again.
		Assert.Equal(1, PlayerPrefs.GetInt(key));
		Assert.False(GameObject.Find(source).GetComponent<AudioSource>().enabled);
		Assert.True(Shown(offImage) && !Shown(onImage));
		Do("tap " + key);
		Assert.Equal(2, PlayerPrefs.GetInt(key));
		Assert.True(GameObject.Find(source).GetComponent<AudioSource>().enabled);
		Assert.True(Shown(onImage) && !Shown(offImage));
	}

	[Fact]
	public void UnsetSettingLeavesSourcesAsTheSceneHasThem()
	{
		Open("Menu");
		// The source is turned off by hand. With "music" unset, GetInt gives 0, and a tenth of a
		// second of frames must neither turn it back on nor change the images.
		GameObject.Find("musicPause").GetComponent<AudioSource>().enabled = false;
		Do("wait 0.1");
		Assert.False(GameObject.Find("musicPause").GetComponent<AudioSource>().enabled);
		Assert.True(Shown("musicOnImg") && !Shown("musicOFFImg"));
	}

	[Theory]
	[InlineData("Store")]
	[InlineData("City Level Selection")]
	public void OtherScenesApplySettingsWhenTheyOpen(string scene)
	{
		// 1 is the value the toggle stores for off, and these scenes are expected to apply it as
		// they open.
		PlayerPrefs.SetInt("music", 1);
		PlayerPrefs.SetInt("sound", 1);
		Open(scene);
		Assert.False(GameObject.Find("musicPause").GetComponent<AudioSource>().enabled);
		Assert.False(GameObject.Find("soundPause").GetComponent<AudioSource>().enabled);
	}

	[Theory]
	[InlineData("Menu", "more rate parking sniper bike")]
	[InlineData("City Level Selection", "parking sniper bike")]
	public void LinksOpenTheirStorePages(string scene, string buttons)
	{
		Open(scene);
		var taps = buttons.Split(' ');
		Do(taps.Select(b => "tap " + b).ToArray());
		// Distinct counts separate pages, so each tapped button must open a different https
		// address.
		var pages = output.ToString().Split('\n').Where(l => l.StartsWith("open URL https://")).Distinct();
		Assert.Equal(taps.Length, pages.Count());
	}

	[Fact]
	public void StoreButtonOpensShop()
	{
		Open("Menu");
		Do("tap store");
		Assert.Equal("Store", Engine.scene);
	}
}
