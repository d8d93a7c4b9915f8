using System.Linq;
using UnityEngine;
using Xunit;

public class RuleTests : Game
{
	[Fact]
	public void LinePaysTheRunFromTheFirstReel()
	{
		Enter();
		// Wild counts as Bell, so the top row is four Bells from reel one, paying 400, and the
		// middle row three Bells, paying 150; the bottom run is one Seven and pays nothing.
		Faces("Wild Bell Wild Bell Cherry", "Bell Bell Bell Cherry Bell", "Seven Cherry Bar Seven Seven");
		Assert.Equal(400, Paid(2));
		Assert.Equal(150, Paid(1));
		Assert.Equal(0, Paid(3));
		// Five Wilds pay 10000, a Cherry on reel two cuts the middle run to one, and the bottom
		// row's two Cherries before Bonus pay 20.
		Faces("Wild Wild Wild Wild Wild", "Bell Cherry Bell Bell Bell", "Cherry Cherry Bonus Cherry Cherry");
		Assert.Equal(10000, Paid(2));
		Assert.Equal(0, Paid(1));
		Assert.Equal(20, Paid(3));
	}

	[Fact]
	public void LinePaysTheRunFromTheLastReelWhenPayingFromTheRight()
	{
		Restart(("Level", 2));
		Enter(2);
		// The second machine counts from reel five leftwards: the top row's four Bells pay 400,
		// the middle row's lone Seven pays 0, and the bottom row's two Sevens pay 60.
		Faces("Cherry Bell Wild Bell Bell", "Bell Bell Bell Cherry Seven", "Seven Cherry Bell Seven Seven");
		Assert.Equal(400, Paid(2));
		Assert.Equal(0, Paid(1));
		Assert.Equal(60, Paid(3));
	}

	[Fact]
	public void RunsOfTwoToFivePayTheirValueTimesTheBetMultiple()
	{
		Enter();
		// After two BetPlus taps the payout multiple is 5, so a middle run of n Bells pays 40,
		// 150, 400 or 1000 times 5, e.g. n = 3 gives 750.
		Do("tap BetPlus", "tap BetPlus");
		var rest = new[] { "Seven", "Cherry", "Seven", "Cherry" };
		for (int n = 2; n <= 5; n++)
		{
			Faces("Bar Seven Bar Seven Bar", string.Join(" ", Enumerable.Repeat("Bell", n).Concat(rest).Take(5)), "Seven Bar Seven Bar Seven");
			Assert.Equal(new[] { 40, 150, 400, 1000 }[n - 2] * 5, Paid(1));
		}
	}

	[Fact]
	public void EveryIconLandsAndThreeScattersAnywhereGiveFreeSpins()
	{
		Enter();
		// Every icon ID from 0 to iconInfo.Length - 1 is on some reel strip, so each can land.
		var landed = Slots.reelInfo.SelectMany(r => r.slotOrder).Select(s => s.ID).Distinct();
		Assert.Equal(Enumerable.Range(0, Slots.iconInfo.Length), landed.OrderBy(id => id));
		Faces("Scatter Bell Bar Bell Scatter", "Bell Seven Bar Cherry Bell", "Seven Cherry Bar Seven Seven");
		Assert.Equal(0, Slots.tempScatter);
		// Four scatters on no single line set tempScatter to 4 * (4 - 2) = 8, while two set
		// nothing.
		Faces("Scatter Bell Bar Bell Scatter", "Bell Seven Scatter Cherry Bell", "Seven Cherry Bar Scatter Seven");
		Assert.Equal(8, Slots.tempScatter);
	}

	[Fact]
	public void BonusIconsCountOnlyOnALineBetOn()
	{
		Enter();
		Faces("Bonus Bonus Bell Bonus Bar", "Bell Seven Bar Cherry Bell", "Seven Cherry Bar Seven Seven");
		Assert.Equal(3, Slots.tempBonusState);
		for (int i = 0; i < 4; i++) Slots.DecreaseLines();
		Slots.CalculatePayout();
		Assert.Equal(0, Slots.tempBonusState);
	}

	[Fact]
	public void WinBannersShowByTheAmount()
	{
		Enter();
		// 3000 brings HugeWin but not MegaWin, and WinStars after 1.6 s; 100 clears every banner,
		// which DoesNotContain checks by calling Shown on each name.
		Slots.AddCoins(3000, true);
		Assert.True(Shown("HugeWin"));
		Assert.False(Shown("MegaWin"));
		Do("wait 1.6");
		Assert.True(Shown("WinStars"));
		Slots.AddCoins(100, true);
		Assert.DoesNotContain(new[] { "MegaWin", "HugeWin", "BigWin", "NiceWin", "WinStars" }, Shown);
	}

	[Fact]
	public void LevelUpDoublesTheExperienceNeededAndLevelTenShowsTheNewLevel()
	{
		// 995 + 11 from one spin passes 1,000, so the level becomes 2 and the need doubles to
		// 2,000 without NewLevel; from level 9, 1995 + 11 passes 2,000 and level 10 shows
		// NewLevel.
		Restart(("Experience", 995));
		Enter();
		Do("tap Spin");
		Assert.Equal((2, 2000), (User.level, User.experienceToLevel));
		Assert.Contains("LevelUp: LevelUpPopup", Show());
		Assert.Contains("LevelUpText: \"2\"", Show());
		Assert.False(Shown("NewLevel"));
		Restart(("Level", 9), ("Experience", 1995), ("ExperienceToLevel", 2000), ("LastLevelExperience", 1000));
		Enter();
		Do("tap Spin");
		Assert.Equal(10, PlayerPrefs.GetInt("Level"));
		Assert.Contains("NewLevel: NewLevelPopup", Show());
	}
}
