using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game as a player does, with a PlayerPrefs file of the tests' own and Random seeded.
public abstract class Game : IDisposable
{
	/// <summary>
	/// All tests share one prefs file, so they run one at a time.
	/// </summary>
	static readonly string prefs = Path.Combine(Path.GetTempPath(), "vegas-slots-tests.json");
	readonly StringWriter errors = new StringWriter();

	protected Game()
	{
		Console.SetError(errors);
		Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", prefs);
		// Each test starts from an empty profile.
		File.Delete(prefs);
		// Seeded so that spin results repeat from run to run.
		UnityEngine.Random.InitState(7);
		// Statics outlive a test, so each one is reset here.
		VegasSlots.winningAmountThis = 0;
		MegaBetCard.clickable = true;
		Commands.Start();
	}

	// No script threw: the stand-in prints what a script throws, as Unity's console does.
	public void Dispose() => Assert.Equal("", errors.ToString());

	protected static string Do(params string[] lines) => string.Concat(lines.Select(Commands.Do));
	protected static string Show() => Commands.Show();
	protected static UserData User => GameObject.FindWithTag("Player").GetComponent<UserData>();
	protected static VegasSlots Slots => GameObject.Find("Main Camera").GetComponent<VegasSlots>();
	protected static bool Shown(string name) => GameObject.Find(name);

	protected static void Restart(params (string key, int value)[] ints)
	{
		foreach (var (key, value) in ints) PlayerPrefs.SetInt(key, value);
		PlayerPrefs.Save();
		Commands.Start();
	}

	protected static void Enter(int tile = 1) => Do("tap Machine" + tile, "wait 2.5");

	protected static void Spin()
	{
		Do("tap Spin");
		WaitForStop();
	}

	protected static void WaitForStop()
	{
		// Gives up after 300 waits of 0.1 s, which is 30 s of game time.
		for (int i = 0; i < 300 && Slots.spinning; i++) Commands.Wait(0.1f);
	}

	protected static void SpinUntil(Func<bool> done)
	{
		// Tries at most 60 spins, then fails if done() is still false.
		for (int i = 0; i < 60 && !done(); i++)
		{
			Spin();
			Commands.Wait(0.1f);
			if (!done()) Commands.Wait(2);
		}
		Assert.True(done());
	}

	// Sets the icons of the three visible rows, top row first, and pays them.
	protected static void Faces(params string[] rows)
	{
		var slots = Slots;
		for (int r = 0; r < 3; r++)
		{
			var names = rows[r].Split(' ');
			for (int i = 0; i < 5; i++)
			{
				var order = slots.reelInfo[i].slotOrder;
				// The last entry of slotOrder is the top visible row, so row r counts back from
				// the end.
				order[order.Length - 1 - r].ID = Array.FindIndex(slots.iconInfo, icon => icon.Name == names[i]);
			}
		}
		slots.PopulateFaceIcons();
		slots.CalculatePayout();
	}

	protected static float Paid(int line) => Slots.linesInfo.lineInfo[line - 1].winningValue;
}
