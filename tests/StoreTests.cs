/*
 * Tests for the Store scene: stepping through five cars with arrows that stop at the ends, and
 * lock state from the keys car2 to car5. They also cover the coin balance, buying at prices from
 * 10000 to 25000, and leaving for Menu or the levels. Visible cars are read by name through
 * CarsShown.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StoreTests : GameTest
{
	/// <summary>
	/// Active objects whose names start with "car", in creation order; for the third car this gives
	/// car3 and car3Details.
	/// </summary>
	static string[] CarsShown() =>
		Engine.objects.Where(o => o.activeInHierarchy && o.name.StartsWith("car")).Select(o => o.name).ToArray();

	[Fact]
	public void ArrowsStepThroughFiveCarsHeldToTheEnds()
	{
		// A counter of 3 must be reset to 0 when the scene opens, so car1 shows with the left
		// arrow hidden.
		CarSelection.Counter = 3;
		Open("Store");
		Assert.Equal(new[] { "car1", "car1Details" }, CarsShown());
		Assert.False(Shown("LeftArrow"));
		Assert.True(Shown("unlockd") && Shown("btnNext"));
		// Left at the first car keeps Counter at 0.
		Do("tap CounterLeft");
		Assert.Equal(0, CarSelection.Counter);
		Do("tap CounterRight", "tap CounterRight");
		Assert.Equal(new[] { "car3", "car3Details" }, CarsShown());
		Assert.True(Shown("LeftArrow") && Shown("RightArrow"));
		// Three more right taps from the third car would pass the fifth; Counter stops at 4.
		Do("tap CounterRight", "tap CounterRight", "tap CounterRight");
		Assert.Equal(4, CarSelection.Counter);
		Assert.Equal(new[] { "car5", "car5Details" }, CarsShown());
		Assert.False(Shown("RightArrow"));
		Do("tap CounterLeft");
		Assert.Equal(new[] { "car4", "car4Details" }, CarsShown());
	}

	[Theory]
	[InlineData(1, "car2")]
	[InlineData(2, "car3")]
	[InlineData(3, "car4")]
	[InlineData(4, "car5")]
	public void LockedCarShowsBuyAndHidesNextUntilItsKeyIsOne(int steps, string key)
	{
		Open("Store");
		Do(Enumerable.Repeat("tap CounterRight", steps).ToArray());
		// Fresh PlayerPrefs give 0 for every car key, so each car after the first starts locked.
		Assert.True(Shown("locked") && Shown("buy"));
		Assert.False(Shown("btnNext") || Shown("unlockd"));
		PlayerPrefs.SetInt(key, 1);
		// A few frames after the key is set to 1, the shown car turns unlocked.
		Do("wait 0.1");
		Assert.True(Shown("unlockd") && Shown("btnNext"));
		Assert.False(Shown("locked") || Shown("buy"));
	}

	[Fact]
	public void TotalCoinsShowsTheBalanceEveryFrame()
	{
		Open("Store");
		// The balance is set after opening, so the text must be refreshed in later frames.
		PlayerPrefs.SetInt("TotalScore", 777);
		Do("wait 0.1");
		Assert.Equal("777", GameObject.Find("TotalCoins").GetComponent<Text>().text);
	}

	[Theory]
	[InlineData(1, "car2", 10000)]
	[InlineData(2, "car3", 15000)]
	[InlineData(3, "car4", 20000)]
	[InlineData(4, "car5", 25000)]
	public void BuyTakesThePriceOnlyWhenThereIsEnough(int steps, string key, int price)
	{
		Open("Store");
		Do(Enumerable.Repeat("tap CounterRight", steps).ToArray());
		// One coin short: the error popup shows and neither the balance nor the car key changes.
		PlayerPrefs.SetInt("TotalScore", price - 1);
		Do("tap btn_buy");
		Assert.True(Shown("unAableToPurchase"));
		Assert.Equal(price - 1, PlayerPrefs.GetInt("TotalScore"));
		Assert.Equal(0, PlayerPrefs.GetInt(key));

		PlayerPrefs.SetInt("TotalScore", price);
		Do("tap btn_buy");
		// Exactly the price is enough and leaves a balance of 0.
		Assert.Equal(0, PlayerPrefs.GetInt("TotalScore"));
		Assert.Equal(1, PlayerPrefs.GetInt(key));
		Assert.True(Shown("purchasesccessfully"));
		// 1.9 s rounds to 122 frames and 0.1 s to 6, so the success popup must last 128 frames,
		// which is 2 s.
		Do("wait 1.9");
		Assert.True(Shown("purchasesccessfully"));
		Do("wait 0.1");
		Assert.False(Shown("purchasesccessfully") || Shown("buy"));

		// Once the car is owned, another buy takes nothing.
		PlayerPrefs.SetInt("TotalScore", price);
		Do("tap btn_buy");
		Assert.Equal(price, PlayerPrefs.GetInt("TotalScore"));
	}

	[Fact]
	public void BuyOnFirstCarOnlyClicks()
	{
		Open("Store");
		PlayerPrefs.SetInt("TotalScore", 100000);
		// Clears the output, so only what the buy tap writes is compared: one click sound.
		output.GetStringBuilder().Clear();
		Do("tap btn_buy");
		Assert.Equal(100000, PlayerPrefs.GetInt("TotalScore"));
		Assert.Equal("sound: click\n", output.ToString());
		Assert.False(Shown("purchasesccessfully") || Shown("unAableToPurchase"));
	}

	[Theory]
	[InlineData("Store", "tap back")]
	[InlineData("Store", "escape")]
	[InlineData("City Level Selection", "tap back")]
	[InlineData("City Level Selection", "escape")]
	public void BackOpensMenuWithBackPressAd(string scene, string line)
	{
		Open(scene);
		Do(line);
		Assert.Equal("Menu", Engine.scene);
		Assert.Contains("ad: BackPress1", output.ToString());
	}

	[Fact]
	public void NextOpensLevelsAndPopupsClose()
	{
		Open("Store");
		Assert.False(CarSelection.carNext);
		Do("tap buyCoins");
		Assert.True(Shown("purchasesPanel"));
		// Every popup is forced on, so backToPop is seen to hide all of them, not only
		// purchasesPanel.
		var popups = new[] { "interNotAvailable", "pleaseSeeCompleteAdd", "errorToloadAdd", "unAableToPurchase", "purchasesccessfully", "purchasesPanel" };
		foreach (var popup in popups)
			Engine.objects.First(o => o.name == popup).SetActive(true);
		Do("tap backToPop");
		Assert.DoesNotContain(popups, Shown);
		Assert.Contains("ad: BackPress1", output.ToString());
		// next must set carNext and open the level scene in the same tap.
		Do("tap next");
		Assert.True(CarSelection.carNext);
		Assert.Equal("City Level Selection", Engine.scene);
	}
}
