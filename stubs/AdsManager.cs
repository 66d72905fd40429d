// Stand-in for the ad service, which can't be had here: it shows no ads, each call the game makes
// writes one line "ad: <what was asked>" on standard output.
using System;
using System.Runtime.CompilerServices;

public enum AdsTypeAndDefaultSetting { Quit }

public class AdsManager
{
	public static readonly AdsManager Instance = new AdsManager();

	static void Ask(string what = null, [CallerMemberName] string member = null)
	{
		Console.WriteLine("ad: " + member + (what == null ? "" : " " + what));
	}

	public void BackPress1() { Ask(); }
	public void ShowAdmobSmallBannerTopLeft() { Ask(); }
	public void ShowAdmobSmallBannerTopRight() { Ask(); }
	public void HideAdmobSmallBannerAtTopLeft() { Ask(); }
	public void HideAdmobSmallBannerAtTopRight() { Ask(); }
	public void ShowAdmobLargeBannerAtBottomLeft() { Ask(); }
	public void ShowAdmobLargeBannerAtBottomRight() { Ask(); }
	public void HideAdmobLargeBannerAtBottomLeft() { Ask(); }
	public void HideAdmobLargeBannerAtBottomRight() { Ask(); }
	public void ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting type) { Ask(type.ToString()); }
}
