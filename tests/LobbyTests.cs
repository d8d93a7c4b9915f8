/*
 * Drives the lobby scene through the Game base, which before each test deletes the tests'
 * PlayerPrefs file, seeds Random with 7 and starts the game, so each test begins with a fresh
 * profile of 1,000 coins at level one. Taps, waits, drags and key presses go through Do, and
 * assertions read either the text dump from Show or live objects and PlayerPrefs. Restart saves
 * any given ints and starts the game again, which lets a test check what lasts across a restart or
 * set a level, purchase or timer state before the lobby reads it.
 */
using System;
using UnityEngine;
using Xunit;

public class LobbyTests : Game
{
	[Fact]
	public void ProfileStartsAtLevelOneAndLastsAcrossRestarts()
	{
		Assert.Contains("Coins: \"1,000\"\nLevel: \"1\"\nExperience: \"1         1,000\"", Show());
		Enter();
		// One spin at the starting bet of 100 leaves 900 coins and 11 experience; since Restart
		// reloads the profile, the tuple below proves these values were saved to PlayerPrefs, not
		// just held in memory.
		Do("tap Spin");
		Restart();
		Assert.Equal((900, 1, 11), (User.coins, User.level, User.experience));
		// The bar's x scale is experience over the 1,000 needed for level two: 11 / 1000 = 0.011,
		// compared to four decimals.
		Assert.Equal(11f / 1000, User.expBar.transform.localScale.x, 4);
		Assert.Contains("Coins: \"900\"", Show());
	}

	[Fact]
	public void CollectingTheBonusAddsCoinsAndStartsTheTimer()
	{
		Assert.Contains("Collect: CollectButton", Show());
		Do("tap Collect", "wait 0.1");
		// The 500 bonus is added to the 1,000 and saved at once, so PlayerPrefs already holds
		// 1,500 after 0.1 s.
		Assert.Equal(1500, PlayerPrefs.GetInt("Coins"));
		var screen = Show();
		Assert.Contains("CoinsPopup: CoinsPopup", screen);
		Assert.Contains("Coins: \"1,500\"", screen);
		// Only the tens of seconds are matched, so the check holds whichever second the label
		// shows; the countdown starts just under two hours.
		Assert.Contains("labels: Next bonus in  01 : 59 : 5", screen);
		Assert.DoesNotContain("Collect:", screen);
		Do("wait 2");
		Assert.False(Shown("CoinsPopup"));
	}

	[Fact]
	public void BonusTimerCountsDownUntilItIsDue()
	{
		// The last collection is stored as DateTime.ToBinary text; 90 minutes back against the
		// default two-hour gap leaves 00:29:xx.
		PlayerPrefs.SetString("LastCollection", DateTime.Now.AddMinutes(-90).ToBinary().ToString());
		Restart();
		Assert.Contains("labels: Next bonus in  00 : 29 : ", Show());
		Assert.False(Shown("Collect"));
		// The countdown runs from the lobby's hoursBetweenCollection.
		Camera.main.GetComponent<Lobby>().hoursBetweenCollection = 3;
		Do("wait 0.1");
		Assert.Contains("labels: Next bonus in  01 : 29 : ", Show());
		// Two hours back meets the gap, so Collect is shown and the labels line, third from the
		// end of Show's text, is empty.
		PlayerPrefs.SetString("LastCollection", DateTime.Now.AddHours(-2).ToBinary().ToString());
		Restart();
		Assert.True(Shown("Collect"));
		Assert.Equal("labels: ", Show().Split('\n')[^3]);
	}

	[Fact]
	public void UnlockedTileOpensItsMachineAfterTheCurtains()
	{
		var glow = GameObject.Find("Glow1").GetComponent<ParticleSystem>();
		float alpha = glow.startColor.a;
		Do("wait 0.2");
		// The tile's glow colour changes over time, so its alpha differs after 0.2 s.
		Assert.NotEqual(alpha, glow.startColor.a);
		var screen = Show();
		Assert.Contains("Machine1: Machine1", screen);
		Assert.DoesNotContain("Lock1", screen);
		Assert.Contains("Lock2: Lock", screen);
		Assert.DoesNotContain("Machine2:", screen);
		// Tapping a locked tile loads nothing: level 1, the lobby, is still loaded after the
		// curtain wait.
		Do("tap Machine2", "wait 2.5");
		Assert.Equal(1, Application.loadedLevel);
		// An unlocked tile first plays the curtains and disables the Lobby script; only about 2.3
		// s after the tap does level 2 load.
		Do("tap Machine1", "wait 1");
		Assert.Contains("CurtainLeft: Curtain [Move]", Show());
		Assert.False(Camera.main.GetComponent<Lobby>().enabled);
		Do("wait 1.3");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Theory]
	[InlineData("Level", 2)]
	[InlineData("inApp", 1)]
	public void TileUnlocksByLevelOrPurchase(string key, int value)
	{
		// Either level 2 or a saved inApp flag of 1 removes the second tile's lock, and its
		// machine is level 3.
		Restart((key, value));
		Do("wait 0.1");
		Assert.False(Shown("Lock2"));
		Do("tap Machine2", "wait 2.5");
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void DraggingPansTheCameraWithinItsLimits()
	{
		Do("drag 700 600");
		var x = Camera.main.transform.position.x;
		// The drag leaves the camera x between 1.5 and 2; each background layer follows at its own
		// factor (1.1, 1.2, 1/1.3) and the player object moves with the camera.
		Assert.InRange(x, 1.5f, 2);
		Assert.Equal(x * 1.1f, GameObject.Find("BG").transform.position.x, 3);
		Assert.Equal(x * 1.2f, GameObject.Find("BGTop").transform.position.x, 3);
		Assert.Equal(x / 1.3f, GameObject.Find("BGLights").transform.position.x, 3);
		Assert.Equal(x, User.transform.position.x, 3);
		// A larger drag is clamped at the left limit of -5, which the Show dump also reports.
		Do("drag 100 1200");
		Assert.Equal(-5, Camera.main.transform.position.x, 3);
		Assert.Contains("camera x: -5", Show());
	}

	[Fact]
	public void MenuOpensAndCloses()
	{
		Do("tap MenuButton", "wait 0.3");
		Assert.Contains("MenuScreen: MenuScreen", Show());
		Do("tap CrossMenu", "wait 0.3");
		Assert.False(Shown("MenuScreen"));
		// With no menu open, escape brings up RateUs, and the menu button then does not open the
		// menu.
		Do("key escape", "tap MenuButton", "wait 0.3");
		Assert.True(Shown("RateUs"));
		Assert.False(Shown("MenuScreen"));
	}

	[Fact]
	public void SoundButtonMutesAndUnmutes()
	{
		Do("tap MenuButton", "wait 0.3");
		// The starting sound state is read, not assumed; each tap flips both the icon and
		// AudioListener.volume between 1 and 0.
		bool on = Show().Contains("Sound: SoundOn");
		Do("tap Sound", "wait 0.3");
		Assert.Contains(on ? "Sound: SoundOff" : "Sound: SoundOn", Show());
		Assert.Equal(on ? 0 : 1, AudioListener.volume);
		Do("tap Sound", "wait 0.3");
		Assert.Contains(on ? "Sound: SoundOn" : "Sound: SoundOff", Show());
		Assert.Equal(on ? 1 : 0, AudioListener.volume);
	}

	[Fact]
	public void BuyCoinsOpensTheStoreWhosePurchasesAreCredited()
	{
		Do("tap MenuButton", "wait 0.3", "tap BuyCoins", "wait 0.3");
		Assert.True(Shown("InApp"));
		Assert.False(Shown("MenuScreen"));
		Do("tap CrossInApp", "wait 0.3");
		Assert.False(Shown("InApp"));
		// Once PurchasedAmount and the Purchased flag are set, the lobby picks them up within 0.1
		// s and credits the amount: 1,000 + 5,000 = 6,000.
		PlayerPrefs.SetInt("PurchasedAmount", 5000);
		PlayerPrefs.SetInt("Purchased", 1);
		Do("wait 0.1");
		Assert.Equal(6000, PlayerPrefs.GetInt("Coins"));
		Assert.Contains("Coins: \"6,000\"", Show());
	}

	[Fact]
	public void BackKeyClosesDialogsThenAsksForARatingThenQuits()
	{
		// Escape first closes an open menu without asking for a rating; the next opens RateUs, the
		// one after closes it, and once Rate is 1 escape quits, as Engine.quit records.
		Do("tap MenuButton", "wait 0.3", "key escape");
		Assert.False(Shown("MenuScreen"));
		Assert.False(Shown("RateUs"));
		Do("key escape");
		Assert.True(Shown("RateUs"));
		Do("key escape");
		Assert.False(Shown("RateUs"));
		PlayerPrefs.SetInt("Rate", 1);
		Do("key escape");
		Assert.True(Engine.quit);
	}
}
