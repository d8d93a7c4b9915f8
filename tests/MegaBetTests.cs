/*
 * Checks the double-up screen opened by tapping MegaBet after a win. WinThenStake wins with
 * 100,000 coins, stakes the win, and checks that it is taken from the coins and that two and four
 * times the win are offered. Card reads the hidden colour and suit numbers on TakeWinnings to name
 * the button a right or wrong guess would tap, so each test picks its outcome instead of leaving
 * it to chance.
 */
using UnityEngine;
using Xunit;

public class MegaBetTests : Game
{
	static int WinThenStake()
	{
		Restart(("Coins", 100000));
		Enter();
		SpinUntil(() => VegasSlots.winningAmountThis > 0);
		Do("wait 0.5");
		int win = VegasSlots.winningAmountThis;
		int coins = User.coins;
		Do("tap MegaBet", "wait 0.1");
		Assert.Equal(coins - win, User.coins);
		Assert.Contains($"WinningsText: \"{win}\"\nDoubleText: \"{win * 2}\"\nFourXText: \"{win * 4}\"", Show());
		return win;
	}

	static string Card(bool right, bool suit)
	{
		// Colour 0 is black and 1 red; a suit name is picked by colour * 2 + suit number, so
		// colour 1 with suit number 1 is Diamonds, while a wrong guess flips the colour.
		int color = right ? TakeWinnings.randomColorNumber : 1 - TakeWinnings.randomColorNumber;
		int ixact = suit ? TakeWinnings.randomIxactNumber : 0;
		return suit ? new[] { "Spades", "Clubs", "Hearts", "Diamonds" }[color * 2 + ixact] : color == 0 ? "Black" : "Red";
	}

	[Fact]
	public void RightColourDoublesTheWinThatIsTaken()
	{
		int win = WinThenStake();
		int coins = User.coins;
		string hidden = Card(true, true);
		Do("tap " + Card(true, false), "wait 0.6");
		Assert.Contains($"CardFront: {hidden}", Show());
		Do("wait 1.4");
		// The right colour doubles the stake, records the card in the history and leaves the
		// screen open; TakeWinnings then closes it and pays win * 2 onto the coins left after the
		// stake.
		Assert.Equal(win * 2, VegasSlots.winningAmountThis);
		Assert.Contains($"History1: {hidden}", Show());
		Assert.True(Shown("MegaBetScreen"));
		Do("tap TakeWinnings", "wait 0.1");
		Assert.False(Shown("MegaBetScreen"));
		Assert.Equal(coins + win * 2, User.coins);
	}

	[Fact]
	public void RightSuitQuadruplesAndAWrongPickLoses()
	{
		int win = WinThenStake();
		int coins = User.coins;
		// The right suit quadruples the stake; a wrong colour after that loses it all and closes
		// the screen, leaving the coins where the stake put them.
		Do("tap " + Card(true, true), "wait 2");
		Assert.Equal(win * 4, VegasSlots.winningAmountThis);
		string shown = Card(true, true);
		Do("tap " + Card(false, false), "wait 2");
		Assert.Equal(0, VegasSlots.winningAmountThis);
		Assert.False(Shown("MegaBetScreen"));
		Assert.Equal(coins, User.coins);
		// A new card is hidden after a loss (with the tests' seed, not the one just shown).
		Assert.NotEqual(shown, Card(true, true));
	}
}
