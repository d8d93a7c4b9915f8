/*
 * Plays the first machine after Enter, which taps its lobby tile and waits out the curtains, and
 * checks spinning, the line and bet controls, auto spin, free spins, the pick bonus and the way
 * back to the lobby. Spins are followed through the Slots component's spinning flags and the
 * static winningAmountThis, while WaitForStop and SpinUntil step simulated time in 0.1 s ticks.
 * Tests that need many spins first Restart with 100,000 coins so the bet can't run out.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MachineTests : Game
{
	[Fact]
	public void SpinTakesTheBetStopsTheReelsInTurnAndPaysTheWin()
	{
		Enter();
		Do("tap Spin");
		// The bet of 100 is taken and 11 experience added at the tap, before any reel stops.
		Assert.Equal(900, User.coins);
		Assert.Equal(11, User.experience);
		// Time steps at 30 frames a second and at most one newly stopped reel is recorded per
		// step, so the list gives the stop order, which must run from reel 0 to reel 4.
		var stopped = new System.Collections.Generic.List<int>();
		while (Slots.spinning)
		{
			Commands.Wait(1f / 30);
			stopped.AddRange(Enumerable.Range(0, 5).Where(i => !Slots.reelInfo[i].spinning && !stopped.Contains(i)).Take(1));
		}
		Assert.Equal(new[] { 0, 1, 2, 3, 4 }, stopped);
		SpinUntil(() => VegasSlots.winningAmountThis > 0);
		int win = VegasSlots.winningAmountThis;
		Assert.Contains($"TotalWin: \"{win}\"", Show());
		Assert.Contains("MegaBet: MegaBet", Show());
		// After 30 s the win has been counted into the coins, shown grouped with commas by the n0
		// format.
		Do("wait 30");
		Assert.Contains($"Coins: \"{User.coins:n0}\"", Show());
	}

	[Fact]
	public void LinesStepAndWrapAndAreDrawn()
	{
		Enter();
		// Lines start at 5, so a minus gives 4; two pluses go to 5 and wrap to 1, and a minus from
		// 1 wraps back to 5.
		Do("tap LinesMinus");
		var screen = Show();
		Assert.Contains("Lines: \"4\"", screen);
		Assert.Contains("Line 4: drawn", screen);
		Assert.DoesNotContain("Line 5", screen);
		Do("tap LinesPlus", "tap LinesPlus");
		Assert.Contains("Lines: \"1\"", Show());
		Do("tap LinesMinus");
		Assert.Contains("Lines: \"5\"", Show());
		Assert.Equal("labels: 1 | 2 | 3 | 4 | 5", Show().Split('\n')[^3]);
		var middle = GameObject.Find("Line 1").GetComponent<LineRenderer>();
		var top = GameObject.Find("Line 2").transform.GetChild(2).GetComponent<LineRenderer>();
		var rightBox = GameObject.Find("Line 4").GetComponent<LineRenderer>();
		Assert.Equal(0, middle.positions[1].y, 3);
		Assert.True(top.positions[0].y > 1);
		Assert.Equal(4.7f, rightBox.positions[0].x, 3);
		Assert.True(rightBox.positions[1].x > 3);
	}

	[Fact]
	public void BetStepsAndWraps()
	{
		Enter();
		// The scene's first tap steps once, as every other.
		Do("tap BetPlus");
		// The bet starts at 100: one plus gives 200, two minuses go to 100 and wrap to 1000, and a
		// plus wraps back to 100; TotalBet equals Bet here, not Bet times the lines.
		Assert.Contains("Bet: \"200\"\nTotalBet: \"200\"", Show());
		Do("tap BetMinus", "tap BetMinus");
		Assert.Contains("Bet: \"1000\"\nTotalBet: \"1000\"", Show());
		Do("tap BetPlus");
		Assert.Contains("Bet: \"100\"", Show());
	}

	[Fact]
	public void MaxBetSpinsTheLargestCoveredBetOnAllLines()
	{
		Enter();
		// With 1,000 coins MaxBet sets the bet to 1000, puts lines back from 4 to 5 and spins at
		// once, leaving 0 coins.
		Do("tap LinesMinus", "tap BetPlus", "tap MaxBet");
		Assert.True(Slots.spinning);
		Assert.Contains("Bet: \"1000\"", Show());
		Assert.Contains("Lines: \"5\"", Show());
		Assert.Equal(0, User.coins);
	}

	[Fact]
	public void AutoSpinRepeatsUntilTappedAgain()
	{
		Restart(("Coins", 100000));
		Enter();
		Do("tap AutoSpin");
		Assert.True(Slots.spinning);
		WaitForStop();
		// A stopped auto spin starts the next one within 1.6 s; after the second tap no experience
		// is added for 5 s, so no further spin starts.
		Do("wait 1.6");
		Assert.True(Slots.spinning);
		WaitForStop();
		Do("tap AutoSpin");
		int experience = User.experience;
		Do("wait 5");
		Assert.Equal(experience, User.experience);
	}

	[Fact]
	public void TooFewCoinsOpensTheStore()
	{
		// 50 coins can't cover the bet of 100, so Spin opens the InApp store and takes nothing,
		// and MaxBet doesn't spin either.
		Restart(("Coins", 50));
		Enter();
		Do("tap Spin");
		Assert.False(Slots.spinning);
		Assert.True(Shown("InApp"));
		Assert.Equal(50, User.coins);
		Do("tap MaxBet");
		Assert.False(Slots.spinning);
	}

	[Fact]
	public void ScattersGiveFreeSpinsThatSpinThemselves()
	{
		Restart(("Coins", 100000));
		Enter();
		Do("tap LinesPlus");
		SpinUntil(() => Shown("FreeSpins"));
		// The bottom three slotOrder entries of each reel are its visible rows, as in Faces; with
		// icon ID 6 counted there, the award is count * (count - 2), e.g. 3 gives 3 and 4 gives 8.
		var count = Slots.reelInfo.Sum(r => r.slotOrder.Skip(r.slotOrder.Length - 3).Count(s => s.ID == 6));
		Assert.Contains($"FreeSpinCount: \"{count * (count - 2)}\"", Show());
		int coins = User.coins;
		while (!Slots.spinning) Commands.Wait(0.1f);
		Assert.Equal(coins, User.coins);
		Assert.Contains($"FreeSpinCount: \"{count * (count - 2) - 1}\"", Show());
		// A win between free spins can be staked; they wait while the double-up screen is open.
		do { WaitForStop(); Commands.Wait(0.1f); } while (VegasSlots.winningAmountThis == 0);
		Assert.True(Shown("FreeSpins"));
		int win = VegasSlots.winningAmountThis;
		string left = GameObject.Find("FreeSpinCount").GetComponent<TextMesh>().text;
		// While the win is staked on MegaBet, the free spins wait: after 5 s nothing spins, the
		// win is unchanged and the count stays.
		Do("tap MegaBet", "wait 5");
		Assert.False(Slots.spinning);
		Assert.Equal(win, VegasSlots.winningAmountThis);
		Assert.Contains($"FreeSpinCount: \"{left}\"", Show());
		coins = User.coins;
		// Taking the winnings credits the win and lets the free spins resume within 3.1 s.
		Do("tap TakeWinnings", "wait 3.1");
		Assert.Equal(coins + win, User.coins);
		Assert.True(Slots.spinning);
		// Free spins run out; then Spin answers again and takes the bet.
		for (int i = 0; i < 600 && Shown("FreeSpins"); i++) Commands.Wait(1);
		Assert.False(Shown("FreeSpins") || Shown("BonusInfo"));
		WaitForStop();
		coins = User.coins;
		Do("tap Spin");
		Assert.True(Slots.spinning);
		// Outside free spins, Spin costs the bet of 100 again.
		Assert.Equal(coins - 100, User.coins);
	}

	[Fact]
	public void BonusIconsOpenThePickGame()
	{
		Restart(("Coins", 100000));
		Enter();
		SpinUntil(() => Shown("BonusInfo"));
		// The pick count is read as the bonus screen appears, before the 3.5 s wait and the picks.
		int picks = int.Parse(GameObject.Find("PicksLeft").GetComponent<TextMesh>().text);
		Do("wait 3.5");
		int coins = User.coins;
		var values = Slots.bonusInfo.winningAmounts.Select(v => v * 1f).ToList();
		float sum = 0;
		for (int i = 1; i <= picks; i++)
		{
			// Each item's value is added before it is tapped, and after the tap that value must
			// appear in the screen text.
			sum += GameObject.Find("Item" + i).GetComponent<BonusObjectValue>().Value;
			Do("tap Item" + i, "wait 0.2");
			Assert.Contains(GameObject.Find("Item" + i).GetComponent<BonusObjectValue>().Value.ToString(), Show());
		}
		// After 4.5 s the sum, truncated to int, is credited to the coins and becomes the win
		// shown as TotalWin.
		Do("wait 4.5");
		Assert.Equal(coins + (int)sum, User.coins);
		Assert.Equal((int)sum, VegasSlots.winningAmountThis);
		Assert.Contains($"TotalWin: \"{(int)sum}\"", Show());
		// The amounts are shuffled so that every arrangement can come up.
		var arrangements = Enumerable.Range(0, 60).Select(_ => { var v = new[] { 1, 2, 3 }; Slots.RandomArrangement(v); return string.Join(",", v); });
		Assert.Equal(6, arrangements.Distinct().Count());
	}

	[Fact]
	public void PayTableOpensAndCloses()
	{
		Enter();
		Do("tap PayTableButton");
		Assert.Contains("PayTable: PayTable", Show());
		Do("tap CrossPayTable", "wait 0.3");
		Assert.False(Shown("PayTable"));
	}

	[Fact]
	public void LobbyButtonReturnsWithCoinsAndLevelKept()
	{
		Enter();
		// Ten seconds let the spin settle before LobbyButton loads level 1, whose header shows the
		// same coins, level 1 and the 11 experience the spin added.
		Do("tap Spin", "wait 10", "tap LobbyButton", "wait 0.2");
		int coins = User.coins;
		Assert.Equal(1, Application.loadedLevel);
		Assert.Contains($"Coins: \"{coins:n0}\"\nLevel: \"1\"\nExperience: \"11", Show());
	}

	[Fact]
	public void CreateLineAddsALineOnTheNextFrame()
	{
		Enter();
		// The new line appears under LineManager only after a frame, hence the 0.05 s wait; it has
		// five children, the last with a LineRenderer.
		Slots.CreateLine();
		Do("wait 0.05");
		var line = GameObject.Find("LineManager").transform.GetChild(0);
		Assert.Equal("NewLine", line.name);
		Assert.Equal(5, line.childCount);
		Assert.NotNull(line.GetChild(4).GetComponent<LineRenderer>());
	}
}
