// Unity's part: a player's hand on the phone, typed one command a line, and the screen read back as text.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each command becomes input held for a set number of Engine frames; show reads the active objects
/// back as text.
/// </summary>
public static class Commands
{
	public static void Start()
	{
		Scenes.Register();
		Engine.Start(1);
		// At the fixed 1/30 s frame this is 15 frames, so the scene's scripts have started before
		// the first command.
		Wait(0.5f);
	}

	public static string Do(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// A blank line steps no frame and prints nothing.
		if (words.Length == 0) return "";
		switch (words[0])
		{
			case "tap":
				// Names may hold spaces: "tap Play Button" looks for "Play Button", and the last
				// active match wins.
				var name = string.Join(" ", words.Skip(1));
				var target = Engine.Objects.LastOrDefault(g => g.name == name);
				if (!target) return "no " + name + " here\n";
				// The touch and the mouse press last one frame, then are cleared so the next frame
				// sees no finger.
				Touch(TouchPhase.Began, View().WorldToScreenPoint(target.transform.position), true);
				Engine.Frame();
				Touch(null, Vector3.zero, false);
				return "";
			case "drag":
				float from = Number(words[1]), to = Number(words[2]);
				// Eleven frames, i from 0 to 10, at the screen's middle height: drag 100 200 moves
				// x by 10 each frame, Began first and Moved after, with no mouse press.
				for (int i = 0; i <= 10; i++)
				{
					Touch(i == 0 ? TouchPhase.Began : TouchPhase.Moved, new Vector3(from + (to - from) * i / 10, Screen.height / 2f, 0), false);
					Engine.Frame();
				}
				Touch(null, Vector3.zero, false);
				return "";
			case "key":
				// Held for one frame only, so GetKeyUp is true in that frame alone.
				Input.keyUp = words[1];
				Engine.Frame();
				Input.keyUp = null;
				return "";
			case "wait":
				Wait(Number(words[1]));
				return "";
			case "show":
				return Show();
			default:
				return "commands: tap NAME, drag X1 X2, key NAME, wait SECONDS, show\n";
		}
	}

	/// <summary>
	/// Invariant culture, so "0.5" reads the same on any system locale.
	/// </summary>
	static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

	public static void Wait(float seconds)
	{
		// Rounds to whole frames: 2 s is 60 frames, 0.01 s rounds to 0; it stops early once a
		// script quits.
		for (int i = 0; i < Math.Round(seconds / Time.deltaTime) && !Engine.quit; i++) Engine.Frame();
	}

	// All cameras share one view; the one that shows the scene now.
	static Camera View() => Camera.main ?? Engine.Objects.Select(g => g.GetComponent<Camera>()).First(c => c);

	// A finger on the screen for one frame, with the mouse press that Unity simulates from it.
	static void Touch(TouchPhase? phase, Vector3 position, bool press)
	{
		Input.touches = phase is TouchPhase p ? new[] { new UnityEngine.Touch { phase = p, position = position } } : new UnityEngine.Touch[0];
		Input.mousePosition = position;
		Input.mouseButtonDown = press;
	}

	public static string Show()
	{
		var screen = new StringBuilder($"scene {Application.loadedLevel}\n");
		foreach (var g in Engine.Objects)
		{
			// Children of objects named "Reel ..." are skipped; the reels are shown as rows below.
			if (g.transform.parent && g.transform.parent.name.StartsWith("Reel ")) continue;
			var sprite = g.GetComponent<SpriteRenderer>();
			var text = g.GetComponent<TextMesh>()?.text ?? g.GetComponent<Text>()?.text;
			var line = g.GetComponent<LineRenderer>();
			var animator = g.GetComponent<Animator>();
			var animation = g.GetComponent<Animation>();
			var state = animator && animator.state != "" && animator.state != "Clicked" ? $" [{animator.state}]" : animation && animation.playing != "" ? $" [{animation.playing}]" : "";
			// One line per object, from the first it has of sprite, text, topmost line renderer or
			// animation state; an object with none is left out.
			if (sprite && sprite.enabled && sprite.sprite) screen.Append($"{g.name}: {sprite.sprite.name}{state}\n");
			else if (text != null) screen.Append($"{g.name}: \"{text.Replace("\n", " ")}\"\n");
			else if (line && !(g.transform.parent && g.transform.parent.GetComponent<LineRenderer>())) screen.Append($"{g.name}: drawn\n");
			else if (state != "") screen.Append($"{g.name}:{state}\n");
		}
		var slots = Engine.Objects.Select(g => g.GetComponent<VegasSlots>()).FirstOrDefault(s => s);
		// Rows show only while the first reel's object is active.
		if (slots && slots.reelInfo[0].reel.activeSelf) foreach (var row in Rows(slots)) screen.Append("row: " + string.Join(" ", row) + "\n");
		screen.Append("labels: " + string.Join(" | ", GUI.labels.Select(l => l.Replace("\n", " "))) + "\n");
		screen.Append($"camera x: {View().transform.position.x.ToString("0.##", CultureInfo.InvariantCulture)}\n");
		return screen.ToString();
	}

	// The icons under the three visible rows of each reel, top row first, as their sprites show them now.
	public static string[][] Rows(VegasSlots slots) => Enumerable.Range(0, 3).Select(row => slots.reelInfo.Select(reel =>
	{
		// Target heights: with size.y 2, row 0 looks at y 2, row 1 at 0, row 2 at -2.
		float y = reel.slotOrder[0].size.y * (1 - row);
		var slot = reel.slotOrder.OrderBy(s => Math.Abs(s.sprite.transform.position.y - y)).First();
		return slot.sprite.GetComponent<SpriteRenderer>().sprite.name;
	}).ToArray()).ToArray();
}
