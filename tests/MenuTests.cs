/*
 * Drives the menu scene through scripted taps and waits, then checks the saved preferences, label
 * texts, widget states and tween factors that result. Each test starts from a fresh menu scene,
 * and the "Menu" helper funds a test by tapping paraEkle before any purchase is tried. Purchases
 * follow a fixed order: a buy or upgrade button, a confirmation dialog whose texts are read, then
 * confirmYes, after which both the money label and the saved "totalMoney" must agree. Loading the
 * scene a second time checks that saved values are read back on start.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	/// <summary>Opens the menu and earns the money a player gets from n taps of ParaEkle (1000 each).</summary>
	static void Menu(int thousands)
	{
		Do("scene menu");
		// Builds one "tap paraEkle" command per thousand, so Menu(9) runs nine taps and leaves
		// 9000 on the label.
		Do(Enumerable.Repeat("tap paraEkle", thousands).ToArray());
	}

	[Fact]
	public void FirstStartWritesTheDefaultsAndShowsThem()
	{
		// With no saved preferences, only car 0 starts unlocked, while cars 1 to 5 and location 1
		// start locked.
		Do("scene menu");
		Assert.Equal(0, PlayerPrefs.GetInt("isLocked0"));
		Assert.All(Enumerable.Range(1, 5), car => Assert.Equal(1, PlayerPrefs.GetInt("isLocked" + car)));
		Assert.Equal(1, PlayerPrefs.GetInt("locationIsLocked1"));
		Assert.Equal("0", Label("money"));
		Assert.Equal("0", Label("highScore1"));
		Assert.Equal("0", Label("highScore2"));
		Assert.Equal("5500", Label("trackPrice"));
		Assert.True(One<UIToggle>().value);
		Assert.Equal("Kmh", Label("kmhMphLabel"));
		Assert.Equal("Tilt", Label("controlLabel"));
		// The player reports a disabled button by returning this text, so the test can check it
		// without any tap taking effect.
		Assert.Equal("track1 is disabled.", Player.Do("tap track1"));
		Assert.True(Active("trackLock"));
	}

	[Fact]
	public void BrowsingShowsEachCarAndHidesTheArrowsAtTheEnds()
	{
		// The one-second wait lets the scale tweens finish, so car1 reaches factor 0 and car0
		// factor 1.
		Do("scene menu", "tap carRight", "wait 1");
		Assert.Equal("2000", Label("carPrice"));
		Assert.Equal("15", Label("accValue"));
		Assert.Equal(0.15f, Find("accBar").GetComponent<UIProgressBar>().value, 3);
		Assert.Equal(0.40f, Find("accBarMax").GetComponent<UIProgressBar>().value, 3);
		Assert.Equal(0f, Find("car1").GetComponent<TweenScale>().factor);
		Assert.Equal(1f, Find("car0").GetComponent<TweenScale>().factor);
		// A locked car: lock sprite shown, Next and upgrade off.
		Assert.True(Active("lockSprite"));
		Assert.Equal("btnNext is disabled.", Player.Do("tap btnNext"));
		Assert.Equal("upgradeCar is disabled.", Player.Do("tap upgradeCar"));
		Do("tap lockCancel");
		Assert.False(Active("lockSprite"));
		Do("tap carRight", "tap carRight", "tap carRight", "tap carRight");
		Assert.Equal("5500", Label("carPrice"));
		Assert.False(Active("carRight"));
		// Five left taps go from the last car back to car 0, where the left arrow is hidden; the
		// player returns an empty string when a tap succeeds.
		Do("tap carLeft", "tap carLeft", "tap carLeft", "tap carLeft", "tap carLeft");
		Assert.Equal("0", Label("carPrice"));
		Assert.False(Active("carLeft"));
		Assert.False(Active("lockSprite"));
		Assert.Equal("", Player.Do("tap upgradeCar"));
	}

	[Fact]
	public void BuyingACarTakesItsPriceAndUnlocksIt()
	{
		// Three thousand minus car 1's price of 2000 leaves 1000, which the money label and
		// "totalMoney" must both show.
		Menu(3);
		Do("tap carRight", "tap buyCar");
		Assert.Equal("Are you sure want to buy this car ?", Label("confirmText"));
		Assert.Equal("2000", Label("confirmPrice"));
		Do("tap confirmYes");
		Assert.Equal("1000", Label("money"));
		Assert.Equal(1000, PlayerPrefs.GetInt("totalMoney"));
		Assert.Equal(0, PlayerPrefs.GetInt("isLocked1"));
		// With the dialog closed, its buttons take no touches: no purchase without CheckCarBuyMoney.
		Do("tap carRight");
		Assert.Equal("No confirmYes on the screen.", Player.Do("tap confirmYes"));
		Assert.Equal("1000", Label("money"));
		// Only cars 0 and 1 read as unlocked, so the tap on confirmYes with no dialog open did not
		// buy car 2.
		Assert.Equal(new[] { 0, 0, 1, 1, 1, 1 }, Enumerable.Range(0, 6).Select(i => PlayerPrefs.GetInt("isLocked" + i)));
		Do("tap carLeft");
		Assert.Equal("", Player.Do("tap btnNext"));
	}

	[Fact]
	public void BuyingTheTrackUnlocksIt()
	{
		// Six thousand minus the track price of 5500 leaves 500.
		Menu(6);
		Do("tap buyTrack");
		Assert.Equal("Are you sure want to buy this track ?", Label("confirmText"));
		Do("tap confirmYes");
		Assert.Equal("500", Label("money"));
		Assert.Equal(0, PlayerPrefs.GetInt("locationIsLocked1"));
		Assert.False(Active("trackLock"));
		Do("tap track1");
		Assert.Equal(1, PlayerPrefs.GetInt("currentSelectedLocation"));
	}

	[Fact]
	public void UpgradesRaiseTheStatAndThePriceUntilMax()
	{
		// The first accUpgrade costs 600, leaving 8400 of the 9000; the next four cost 7400
		// together, leaving 1000.
		Menu(9);
		Do("tap upgradeCar");
		Assert.Equal("600", Label("accPrice"));
		Do("tap accUpgrade");
		Assert.Equal("8400", Label("money"));
		Assert.Equal(0.35f, PlayerPrefs.GetFloat("accSpeed0"), 3);
		Assert.Equal(53, PlayerPrefs.GetInt("maxSpeed0"));
		// The shown value and bar stay at 15 and 0.15 after an upgrade, while the saved
		// "accSpeed0" goes to 0.35.
		Assert.Equal("15", Label("accValue"));
		Assert.Equal(0.15f, Find("accBar").GetComponent<UIProgressBar>().value, 3);
		Assert.Equal("1100", Label("accPanelPrice"));
		Do("tap accUpgrade", "tap accUpgrade", "tap accUpgrade", "tap accUpgrade");
		Assert.Equal("1000", Label("money"));
		Assert.Equal("Max", Label("accUpgradeText"));
		Assert.Equal("Max", Label("accPanelPrice"));
		Assert.Equal(0.35f, Find("accBar").GetComponent<UIProgressBar>().value, 3);
		Assert.Equal(0.35f, Find("accBarMax").GetComponent<UIProgressBar>().value, 3);
		Assert.Equal("accUpgrade is disabled.", Player.Do("tap accUpgrade"));
	}

	[Fact]
	public void NotEnoughMoneyTellsHowMuchIsMissing()
	{
		// Twenty thousand is spent on car purchases and five upgrades of each stat per car until
		// one purchase fails.
		Menu(20);
		string[] buttons = { "accUpgrade", "handlingUpgrade", "brakeUpgrade" };
		string[] keys = { "accSpeedPrice", "horSpeedXPrice", "breakSpeedPrice" };
		int car = 0, price = 0, money = 0;
		// Reads the price and the money before the tap, so that after a failed tap they hold the
		// amounts the message was built from.
		bool Buys(string button, string key)
		{
			// The saved price key is the stat or car key followed by the car number, for example
			// "accSpeedPrice0".
			price = PlayerPrefs.GetInt(key + car);
			money = int.Parse(Label("money"));
			Do("tap " + button);
			return Label("message") == "";
		}
		// The loop has no bound and ends only when a car purchase or an upgrade fails.
		for (; ; car++)
		{
			if (car > 0)
			{
				Do("tap carRight");
				if (!Buys("buyCar", "carPrice")) break;
				Do("tap confirmYes");
			}
			// Index i / 5 maps taps 0–4 to acceleration, 5–9 to handling and 10–14 to brakes; All
			// stops at the first failed purchase.
			if (!Enumerable.Range(0, 15).All(i => Buys(buttons[i / 5], keys[i / 5]))) break;
		}
		Assert.True(price > money);
		Assert.Equal("You Still Need " + (price - money) + " Cash", Label("message"));
		Assert.Equal(money.ToString(), Label("money"));
	}

	[Fact]
	public void OptionsAreSavedAndShownOnTheNextStart()
	{
		// Each option starts at 1, so one tap on each control saves 0.
		Do("scene menu", "tap sound", "tap music", "tap kmhMph", "tap tiltTouch");
		Assert.Equal(0, PlayerPrefs.GetInt("soundOn"));
		Assert.Equal(0, PlayerPrefs.GetInt("musicOn"));
		Assert.Equal(0, PlayerPrefs.GetInt("isKmh"));
		Assert.Equal(0, PlayerPrefs.GetInt("InputType"));
		// Reloading the scene must rebuild the toggles and labels from the saved 0 values.
		Do("scene menu");
		Assert.False(Find("soundToggle").GetComponent<UIToggle>().value);
		Assert.False(Find("musicToggle").GetComponent<UIToggle>().value);
		Assert.Equal("Mph", Label("kmhMphLabel"));
		Assert.Equal("Touch", Label("controlLabel"));
	}

	[Fact]
	public void RewardedVideoAdds150Cash()
	{
		Do("scene menu");
		Assert.True(Active("btnRewarded"));
		Do("tap btnRewarded");
		// Each rewarded video adds 150 to both the label and "totalMoney", so two videos give 300.
		Assert.Equal("150", Label("money"));
		Assert.Equal(150, PlayerPrefs.GetInt("totalMoney"));
		// The next ad arrives after the last one closed, and the button comes back for it.
		Assert.True(Active("btnRewarded"));
		Do("tap btnRewarded");
		Assert.Equal("300", Label("money"));
		Assert.Equal(300, PlayerPrefs.GetInt("totalMoney"));
	}

	[Fact]
	public void LeaderboardShowsDashesWithoutScores()
	{
		Do("scene menu", "tap leaderboard");
		// The tap only writes a line to the captured output, which the assertion searches.
		Assert.Contains("Leaderboard", output.ToString());
		Do("tap highScores");
		Assert.Equal("-", Label("rank"));
		Assert.Equal("-", Label("highScore1"));
	}

	[Fact]
	public void MoreGamesOpensTheStorePage()
	{
		Do("scene menu", "tap moreGames");
		Assert.Contains("Open URL: https://play.google.com/store/apps/developer?id=", output.ToString());
	}

	[Fact]
	public void PanelsTweenAndBackUndoes()
	{
		Do("scene menu", "tap anim5", "wait 1");
		Assert.Equal(1f, Find("panel0").GetComponent<TweenPosition>().factor);
		// Tapping anim0 sends panel0 back to factor 0 and leaves panel5 at factor 1, which back
		// then reverses.
		Do("tap anim0", "wait 1");
		Assert.Equal(0f, Find("panel0").GetComponent<TweenPosition>().factor);
		Assert.Equal(1f, Find("panel5").GetComponent<TweenPosition>().factor);
		Do("tap back", "wait 1");
		Assert.Equal(1f, Find("panel0").GetComponent<TweenPosition>().factor);
		Assert.Equal(0f, Find("panel5").GetComponent<TweenPosition>().factor);
		Do("tap noNavi", "tap callNoNavi", "wait 1");
		Assert.Equal(1f, Find("panel14").GetComponent<TweenPosition>().factor);
	}

	[Fact]
	public void NextStartsTheLevelWithTheCarAndMode()
	{
		// Two paraEkle taps give exactly the 2000 that car 1 costs, and mode2 sets
		// "currentGameMode" to 2 before the level loads.
		MyCarController car = Race("paraEkle", "paraEkle", "carRight", "buyCar", "confirmYes", "mode2");
		Assert.Equal("level", Engine.SceneName);
		Assert.Equal(1, One<MyGameController>().currentSelectedCar);
		Assert.Equal(2, PlayerPrefs.GetInt("currentGameMode"));
		Do("wait 1");
		// Car 1 gathers 0.5 + 5 a second in first gear; car 0, with 0.3, would stay below 20.4.
		Assert.InRange(car.currentSpeed, 20.45f, 20.65f);
	}

	[Fact]
	public void ParaEkleAddsToTheSavedMoney()
	{
		// A single tap adds 1000 and saves it at once, so loading the scene again shows the saved
		// amount.
		Do("scene menu", "tap paraEkle");
		Assert.Equal("1000", Label("money"));
		Assert.Equal(1000, PlayerPrefs.GetInt("totalMoney"));
		// The next start shows the saved money, not a fixed amount.
		Do("scene menu");
		Assert.Equal("1000", Label("money"));
	}
}
