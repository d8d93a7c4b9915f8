// Unity's part: the game's scenes, built in code from the real classes, each field set as the scene file
// would set it. Art is blank placeholders: sprites with a name and a size.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Gives Engine each scene's number, name and builder. The two slot scenes share BuildMachine
	/// and differ only in the PayoutOrder passed, so a change to the machine layout reaches both.
	/// </summary>
	public static void Register()
	{
		Engine.AddScene(1, "0. Lobby", BuildLobby);
		Engine.AddScene(2, "1. Slots", () => BuildMachine(PayoutOrder.fromLeft));
		Engine.AddScene(3, "2. Slots From Right", () => BuildMachine(PayoutOrder.fromRight));
	}

	/// <summary>
	/// The parent is set before the position, so x, y and z stay world coordinates rather than
	/// offsets from the parent. With active false the object is switched off once built, and
	/// anything later parented under it stays inactive in the hierarchy.
	/// </summary>
	static GameObject Obj(string name, float x, float y, float z = 0, GameObject parent = null, bool active = true)
	{
		var g = new GameObject(name);
		if (parent) g.transform.parent = parent.transform;
		g.transform.position = new Vector3(x, y, z);
		g.SetActive(active);
		return g;
	}

	/// <summary>
	/// The placeholder sprite carries only the name and the width and height in world units. The
	/// renderer is returned so that callers can disable it or keep it.
	/// </summary>
	static SpriteRenderer Art(GameObject g, string sprite, float width = 1, float height = 1)
	{
		var r = g.AddComponent<SpriteRenderer>();
		r.sprite = new Sprite(sprite, width, height);
		return r;
	}

	static TextMesh Label(string name, float x, float y, GameObject parent = null)
	{
		var t = Obj(name, x, y, 0, parent).AddComponent<TextMesh>();
		// A TextMesh is drawn through a MeshRenderer on the same object, so each label gets one.
		t.gameObject.AddComponent<MeshRenderer>();
		return t;
	}

	// A sprite that a 2D tap finds; its Animator's "Clicked" clip calls the script's Clicked().
	static GameObject Button(string name, float x, float y, float z, GameObject parent = null, float width = 1, float height = 1)
	{
		var g = Obj(name, x, y, z, parent);
		Art(g, name, width, height);
		// The collider is sized like the art, so the area a tap hits matches what is drawn.
		g.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
		g.AddComponent<Animator>().AddClip("Clicked", 0.2f, "Clicked");
		return g;
	}

	// A dialog with a cross two levels under it, as CrossMenu closes its parent's parent.
	static GameObject Dialog(string name, string cross, Camera cam)
	{
		// The camera sits at z -10 looking along +z, so a lower z is nearer to it. The dialog at
		// -6 covers the lobby, and its cross at -7 is in front of both, so a tap there finds the
		// cross first.
		var dialog = Obj(name, 0, 0, -6);
		Art(dialog, name, 8, 6);
		var panel = Obj(name + "Panel", 0, 0, -6, dialog);
		Button(cross, 3.5f, 2.5f, -7, panel).AddComponent<CrossMenu>().cam = cam;
		// The dialog is hidden only after its children are built, so they are made under an active
		// parent.
		dialog.SetActive(false);
		return dialog;
	}

	static Camera MainCamera()
	{
		var cam = Obj("Main Camera", 0, 0, -10);
		cam.tag = "MainCamera";
		cam.AddComponent<AudioSource>();
		return cam.AddComponent<Camera>();
	}

	static void BuildLobby()
	{
		var camera = MainCamera();
		var cam = camera.gameObject;
		// The three background layers stack from back to front at z 5, 4 and 3, and
		// MoveCamHorizontal on the camera is handed all three.
		var bg = Obj("BG", 0, 0, 5);
		Art(bg, "LobbyBG", 28, 10);
		var bgTop = Obj("BGTop", 0, 4, 4);
		Art(bgTop, "LobbyTop", 28, 2);
		var bgLights = Obj("BGLights", 0, 0, 3);
		Art(bgLights, "LobbyLights", 28, 10);
		var move = cam.AddComponent<MoveCamHorizontal>();
		move.bG = bg;
		move.bGTop = bgTop;
		move.bGLights = bgLights;

		var inApp = Dialog("InApp", "CrossInApp", camera);
		var rateUs = Dialog("RateUs", "CrossRate", camera);
		var menuScreen = Obj("MenuScreen", 0, 0, -5);
		Art(menuScreen, "MenuScreen", 8, 6);
		var menuPanel = Obj("MenuPanel", 0, 0, -5, menuScreen);
		var sound = Button("Sound", -2, 0, -6, menuPanel).AddComponent<Sound>();
		sound.soundOn = new Sprite("SoundOn");
		sound.soundOff = new Sprite("SoundOff");
		sound.clickAble = true;
		// This cross's parent's parent is MenuScreen.
		Button("CrossMenu", 3.5f, 2.5f, -6, menuPanel).AddComponent<CrossMenu>().cam = camera;
		var menuButtons = Obj("MenuButtons", 0, -1, -5, menuPanel);
		var openInApp = Button("BuyCoins", 2, -1, -6, menuButtons).AddComponent<OpenInApp>();
		openInApp.cam = camera;
		openInApp.inAppDialog = inApp;
		menuScreen.SetActive(false);
		var menu = Button("MenuButton", -7.5f, -4, -1).AddComponent<Menu>();
		menu.menuScreen = menuScreen;
		menu.rateUs = rateUs;
		menu.inApp = inApp;

		// The left curtain is at x -7 and the right at x 7, in front of the tiles at z -3. Their
		// "Move" clip has no event function, and both tiles below share the two curtains.
		var curtains = new Animator[2];
		for (int i = 0; i < 2; i++)
		{
			var curtain = Obj(i == 0 ? "CurtainLeft" : "CurtainRight", i == 0 ? -7 : 7, 0, -3);
			Art(curtain, "Curtain", 4, 10);
			curtains[i] = curtain.AddComponent<Animator>();
			curtains[i].AddClip("Move", 1);
		}
		// Tile i unlocks at level i and leads to scene i + 1. Tile 1 at x -3 goes to scene 2, "1.
		// Slots", and tile 2 at x 3 goes to scene 3, "2. Slots From Right", matching the numbers
		// in Register.
		for (int i = 1; i <= 2; i++)
		{
			var tile = Button("Machine" + i, i == 1 ? -3 : 3, 0, 0, null, 4, 3);
			// The tile's own sprite is hidden, but its collider still takes taps.
			tile.GetComponent<SpriteRenderer>().enabled = false;
			var play = tile.AddComponent<PlayLobby>();
			play.unlockAtLevel = i;
			play.levelNumber = i + 1;
			play.inAppDialog = inApp;
			play.menuScreen = menuScreen;
			// The lock sits just in front of the tile at z -0.5 and the glow just behind it at
			// 0.5, starting inactive. Both are the tile's children at its x.
			play.locked = Obj("Lock" + i, tile.transform.position.x, 0, -0.5f, tile);
			Art(play.locked, "Lock");
			play.glow = Obj("Glow" + i, tile.transform.position.x, 0, 0.5f, tile, false).AddComponent<ParticleSystem>();
			play.transition1 = curtains[0];
			play.transition2 = curtains[1];
		}
		Obj("LobbyGlow", 0, 3, 2).AddComponent<ParticleSystem>().gameObject.AddComponent<FadeInFadeOut>();

		// Collect gets a 2D collider but no Animator, unlike the objects built by Button, so it
		// has no "Clicked" clip.
		var collect = Obj("Collect", 4, -3.5f, -1);
		Art(collect, "CollectButton", 3, 1);
		collect.AddComponent<BoxCollider2D>().size = new Vector2(3, 1);
		var coinsShow = Obj("CoinsPopup", 0, 0, -2);
		Art(coinsShow, "CoinsPopup", 4, 3);
		coinsShow.AddComponent<DelayDestroy>().delay = 2;
		coinsShow.SetActive(false);

		// Lobby lives on the camera object. Its timer object shares the collect button's spot at
		// (4, -3.5).
		var lobby = cam.AddComponent<Lobby>();
		lobby.rateUs = rateUs;
		lobby.inApp = inApp;
		lobby.menuScreen = menuScreen;
		lobby.coinsShow = coinsShow;
		lobby.fontSize = 30;
		lobby.collectionAmount = 500;
		lobby.hoursBetweenCollection = 2;
		lobby.collectChild = collect;
		lobby.timerChild = Obj("Timer", 4, -3.5f);
		// The user data prefab is built only in the lobby scene; the slot scenes build none.
		lobby.userDataPrefab = BuildUserData();
	}

	// The prefab that Lobby instantiates and that lives on through every scene.
	static GameObject BuildUserData()
	{
		var root = Obj("UserData", 0, 0, 0);
		// With this tag, FindWithTag("Player") returns the object while it is active.
		root.tag = "Player";
		root.AddComponent<AudioSource>();
		// Both popups sit at z 8 as children of the root and are hidden once wired. The level-up
		// text lives on the LevelUp popup.
		var levelUp = Obj("LevelUp", 0, 0, 8, root);
		Art(levelUp, "LevelUpPopup", 6, 4);
		levelUp.AddComponent<DelayDestroy>().delay = 3;
		var newLevel = Obj("NewLevel", 0, -1, 8, root);
		Art(newLevel, "NewLevelPopup", 6, 4);
		newLevel.AddComponent<DelayDestroy>().delay = 3;
		var user = root.AddComponent<UserData>();
		user.levelNewText = Label("LevelUpText", 0, 0, levelUp);
		user.coinText = Label("Coins", -6, 4.5f, root);
		user.levelText = Label("Level", -2, 4.5f, root);
		user.expText = Label("Experience", 1, 4.5f, root);
		user.expBar = Art(Obj("ExpBar", 3, 4.5f, 0, root), "ExpBar", 2, 0.3f);
		user.levelUnlocked = levelUp;
		user.newLevel = newLevel;
		// There is one sound entry, "Coins". Unlike the machine's clips, its AudioClip gets no
		// name.
		user.audioInfo = new[] { new AudioInfo { clipName = "Coins", audioVolume = 1, audioClip = new AudioClip() } };
		levelUp.SetActive(false);
		newLevel.SetActive(false);
		Engine.Prefab(root);
		return root;
	}

	/// <summary>
	/// The four numbers fill xTwo to xFive and stay 0 when left out, as for Bonus and Scatter. An
	/// animated icon gets two frames, such as "Cherry" and "CherryLit"; any other icon gets an
	/// empty frame array.
	/// </summary>
	static IconInfo Icon(string name, IconInfo.IconType type, IconInfo.Frequency frequency, float two = 0, float three = 0, float four = 0, float five = 0, bool animated = false) => new IconInfo
	{
		Name = name, sprite = new Sprite(name), iconType = type, frequency = frequency, xTwo = two, xThree = three, xFour = four, xFive = five,
		spriteAnimation = animated ? new[] { new Sprite(name), new Sprite(name + "Lit") } : new Sprite[0], animatedFramesPerSecond = 0.2f,
	};

	/// <summary>
	/// Slot buttons get a 3D BoxCollider one unit deep, not the 2D one that Button adds, so
	/// Physics.Raycast finds them rather than Physics2D.OverlapPoint. They get no Animator.
	/// </summary>
	static GameObject SlotButton(string name, float x, float y, float width = 1.1f, float height = 1)
	{
		var g = Obj(name, x, y);
		Art(g, name, width, height);
		g.AddComponent<BoxCollider>().size = new Vector3(width, height, 1);
		return g;
	}

	static void BuildMachine(PayoutOrder payoutOrder)
	{
		var camera = MainCamera();
		var cam = camera.gameObject;
		var slots = cam.AddComponent<VegasSlots>();
		// This is a second object tagged MainCamera. It gets its Camera only when BonusInfo is
		// built below, where that Camera becomes bonusCamera.
		var bonusCam = Obj("BonusCamera", 0, 0, -10);
		bonusCam.tag = "MainCamera";
		bonusCam.AddComponent<AudioSource>();
		slots.payoutOrder = payoutOrder;
		slots.iconsPerReel = 12;
		slots.iconsPerReelDifference = 3;
		slots.iconSize = 1.5f;
		slots.spinSpeed = 60;
		slots.reboundAmount = 1;
		slots.reboundSpeed = 10;
		slots.betAmounts = new[] { 100, 200, 500, 1000 };
		// winAmount holds four values from high to low. winner holds five objects, in the order
		// MegaWin, HugeWin, BigWin, NiceWin, WinStars, each built hidden at (0, 2, -3).
		slots.winAmount = new[] { 5000, 2500, 1000, 400 };
		slots.winner = new[] { "MegaWin", "HugeWin", "BigWin", "NiceWin", "WinStars" }.Select(n => { var g = Obj(n, 0, 2, -3); Art(g, n, 6, 2); g.SetActive(false); return g; }).ToArray();
		slots.iconInfo = new[]
		{
			Icon("Cherry", IconInfo.IconType.Normal, IconInfo.Frequency.MostCommon, 20, 100, 200, 500, true),
			Icon("Bell", IconInfo.IconType.Normal, IconInfo.Frequency.Common, 40, 150, 400, 1000),
			Icon("Seven", IconInfo.IconType.Normal, IconInfo.Frequency.LessCommon, 60, 300, 800, 2000, true),
			Icon("Bar", IconInfo.IconType.Normal, IconInfo.Frequency.Rare, 100, 500, 1500, 5000),
			Icon("Wild", IconInfo.IconType.Wild, IconInfo.Frequency.Rare, 0, 1000, 2500, 10000),
			Icon("Bonus", IconInfo.IconType.Bonus, IconInfo.Frequency.Common),
			Icon("Scatter", IconInfo.IconType.Scatter, IconInfo.Frequency.Rare),
		};
		slots.audioInfo = new[] { "Spin", "ReelStop", "FreeSpins", "BonusWord", "BonusStart", "BonusMusic", "Pick", "BonusEnd" }
			.Select(n => new AudioInfo { clipName = n, audioVolume = 1, audioClip = new AudioClip { name = n } }).ToArray();
		slots.buttonSound = Obj("ButtonSound", 0, 0).AddComponent<AudioSource>();
		slots.specialAudio = Obj("SpecialAudio", 0, 0).AddComponent<AudioSource>();
		slots.gemsShower = Obj("Gems", 0, 5).AddComponent<ParticleSystem>();
		slots.coinShower = Obj("CoinShower", 0, 5).AddComponent<ParticleSystem>();
		slots.particleBonus = Obj("BonusParticles", 0, 0, 0, null, false);

		// Pay lines: the three rows and two V shapes, numbered on both sides.
		var top = LineNumbersInfo.slot.Top;
		var mid = LineNumbersInfo.slot.Middle;
		var bot = LineNumbersInfo.slot.Bottom;
		// shapes, boxes and colors are read by the same index. For example, shape 3 runs top,
		// middle, bottom, middle, top, has its box at (5.2, 0.8) and is yellow. The first three
		// boxes sit on the left at the rows' heights 0, 1.6 and -1.6.
		var shapes = new[] { new[] { mid, mid, mid, mid, mid }, new[] { top, top, top, top, top }, new[] { bot, bot, bot, bot, bot }, new[] { top, mid, bot, mid, top }, new[] { bot, mid, top, mid, bot } };
		var boxes = new[] { new Vector3(-5.2f, 0, 0), new Vector3(-5.2f, 1.6f, 0), new Vector3(-5.2f, -1.6f, 0), new Vector3(5.2f, 0.8f, 0), new Vector3(5.2f, -0.8f, 0) };
		var colors = new[] { new Color(1, 0, 0, 1), new Color(0, 1, 0, 1), new Color(0, 0, 1, 1), new Color(1, 1, 0, 1), new Color(1, 0, 1, 1) };
		slots.linesInfo = new LinesInfo { lineBlock = new Texture(), lineBoxSize = new Vector2(40, 40), lineNumberSize = 20, lineShader = new Shader(), lineWidth = 0.1f };
		slots.linesInfo.lineInfo = new LineInfo[5];
		for (int i = 0; i < 5; i++)
		{
			// Each line object holds a LineRenderer of its own plus five child segments with one
			// each, and it is the lineParent of its LineInfo.
			var line = Obj("Line " + (i + 1), 0, 0);
			line.AddComponent<LineRenderer>();
			for (int j = 0; j < 5; j++) Obj("Segment " + j, 0, 0, 0, line).AddComponent<LineRenderer>();
			var s = shapes[i];
			slots.linesInfo.lineInfo[i] = new LineInfo
			{
				LineNumbers = new LineNumbersInfo { firstReel = s[0], secondReel = s[1], thirdReel = s[2], forthReel = s[3], fifthReel = s[4] },
				lineBoxPosition = boxes[i], lineParent = line, thisColor = colors[i],
			};
		}

		var spin = SlotButton("Spin", 2.5f, -4, 2, 1.2f);
		var megaBet = SlotButton("MegaBet", 7.3f, -4, 1.6f);
		// MegaBet starts hidden and is kept both in megaBet and in the button list below.
		megaBet.SetActive(false);
		slots.megaBet = megaBet;
		// types and buttons are paired by index, ten each, so both must keep the same order and
		// length. Changing one without the other binds a sprite to the wrong function.
		var types = new[] { ButtonInfo.FunctionType.Spin, ButtonInfo.FunctionType.DecreaseLines, ButtonInfo.FunctionType.IncreaseLines, ButtonInfo.FunctionType.DecreaseBet, ButtonInfo.FunctionType.IncreaseBet, ButtonInfo.FunctionType.PayTable, ButtonInfo.FunctionType.MaxBet, ButtonInfo.FunctionType.Lobby, ButtonInfo.FunctionType.MegaBet, ButtonInfo.FunctionType.AutoSpin };
		var buttons = new[] { spin, SlotButton("LinesMinus", -7.5f, -4), SlotButton("LinesPlus", -6.3f, -4), SlotButton("BetMinus", -4.5f, -4), SlotButton("BetPlus", -3.3f, -4), SlotButton("PayTableButton", 5, -4, 1.6f), SlotButton("MaxBet", -1.5f, -4, 1.6f), SlotButton("LobbyButton", -7.5f, 4.2f, 1.6f), megaBet, SlotButton("AutoSpin", 0.3f, -4, 1.6f) };
		slots.buttonInfo = buttons.Select((b, i) => new ButtonInfo { sprite = b, functionType = types[i] }).ToArray();
		slots.displayInfo = new[]
		{
			new DisplayInfo { textObject = Label("Lines", -6.9f, -3.2f), functionType = DisplayInfo.FunctionType.LineCount },
			new DisplayInfo { textObject = Label("Bet", -3.9f, -3.2f), functionType = DisplayInfo.FunctionType.BetAmount },
			new DisplayInfo { textObject = Label("TotalBet", -1.5f, -3.2f), functionType = DisplayInfo.FunctionType.TotalBet },
			new DisplayInfo { textObject = Label("TotalWin", 2.5f, 3.2f), functionType = DisplayInfo.FunctionType.TotalWin },
		};

		var scatter = Obj("FreeSpins", 6.5f, 3.5f);
		Art(scatter, "FreeSpinsBadge", 2, 1);
		slots.scatterObject = scatter;
		slots.scatterCountObject = Label("FreeSpinCount", 6.5f, 3.5f, scatter);

		// The bonus screen.
		var bonusText = Obj("BonusText", 0, 2, -2);
		Obj("BonusLetters", 0, 2, -2, bonusText);
		var wordAnimation = bonusText.AddComponent<Animation>();
		wordAnimation.AddClip("ShowBonusWord");
		wordAnimation.AddClip("Empty");
		var bonusBackground = Obj("BonusBackground", 0, 0, 1);
		var backgroundAnimation = bonusBackground.AddComponent<Animation>();
		backgroundAnimation.AddClip("BonusStart");
		backgroundAnimation.AddClip("BonusEnd");
		bonusBackground.AddComponent<AudioSource>();
		var bonusInfoParent = Obj("BonusInfo", 0, 3.5f, -1);
		Art(bonusInfoParent, "PicksPanel", 4, 1);
		var frame = Obj("ReelFrame", 0, 0, 1);
		slots.bonusInfo = new BonusInfo
		{
			bonusText = bonusText, bonusBackground = bonusBackground, bonusInfoParent = bonusInfoParent,
			bonusAmountText = Label("PicksLeft", 0, 3.5f, bonusInfoParent), bonusCamera = bonusCam.AddComponent<Camera>(),
			winningAmounts = new[] { 50, 100, 150, 200, 300, 500 }, fadeObjects = new[] { Art(frame, "ReelFrame", 9, 5) },
			bonusItemInfo = Enumerable.Range(1, 6).Select(i =>
			{
				var item = Obj("Item" + i, -7.5f + i * 2.1f, -1, -1);
				// Each chest starts with its sprite and its collider off, so it can be neither
				// seen nor hit until they are turned on.
				item.tag = "Item";
				Art(item, "Chest", 1.5f, 1.5f).enabled = false;
				item.AddComponent<BoxCollider>().size = new Vector3(1.5f, 1.5f, 1);
				item.GetComponent<BoxCollider>().enabled = false;
				item.AddComponent<BonusObjectValue>();
				return new BonusItemInfo { @object = item };
			}).ToArray(),
		};

		slots.payTable = Dialog("PayTable", "CrossPayTable", camera);
		// The machine scene builds its own pay table and in-app dialog, separate from the lobby's.
		slots.inApp = Dialog("InApp", "CrossInApp", camera);
		slots.megaBetScreen = BuildMegaBet(cam, slots);
	}

	// The double-up card game.
	static GameObject BuildMegaBet(GameObject cam, VegasSlots slots)
	{
		var screen = Obj("MegaBetScreen", 0, 0, -4);
		Art(screen, "MegaBetTable", 16, 9);
		// The card back and front overlap at (0, 0.5, -5). The back's "Rotate" clip of 0.5 seconds
		// calls EnableCard. The front's clip named "", which plays whenever the front is enabled,
		// calls CardDone after one second.
		var back = Obj("CardBack", 0, 0.5f, -5, screen);
		Art(back, "CardBack", 2, 3);
		back.AddComponent<Animator>().AddClip("Rotate", 0.5f, "EnableCard");
		var front = Obj("CardFront", 0, 0.5f, -5, screen);
		var cardFront = front.AddComponent<SpriteRenderer>();
		front.AddComponent<Animator>().AddClip("", 1, "CardDone");
		// Index 0 is the win sound and index 1 the lose sound.
		var sounds = new[] { "WinSound", "LoseSound" }.Select(n => { var g = Obj(n, 0, 0, 0, screen); g.AddComponent<AudioSource>(); g.AddComponent<DelayDestroy>().delay = 1; g.SetActive(false); return g; }).ToArray();
		// The three texts are used by index: 0 for winnings, 1 for double and 2 for four times, at
		// x -2, -5 and 4.5.
		var texts = new[] { ("WinningsText", -2f), ("DoubleText", -5f), ("FourXText", 4.5f) }.Select(t => Obj(t.Item1, t.Item2, -3.2f, -5, screen).AddComponent<Text>().gameObject).ToArray();
		var take = Button("TakeWinnings", 6, 3, -5, screen, 2, 1).AddComponent<TakeWinnings>();
		take.cam = cam;
		take.megaBetScreen = screen;
		take.cardFront = cardFront;
		take.blacks = new[] { new Sprite("Spades"), new Sprite("Clubs") };
		take.reds = new[] { new Sprite("Hearts"), new Sprite("Diamonds") };
		take.vegasSlots = slots;
		take.winSound = sounds[0];
		// Each card's AnimationController points at the other card. Only the front's controller
		// gets the history slots, the screen, TakeWinnings, the slots and the sounds.
		back.AddComponent<AnimationController>().otherCard = front;
		var controller = front.AddComponent<AnimationController>();
		controller.otherCard = back;
		// The history slots sit at x = -7.5 + 1.3 i, which gives -6.2, -4.9, -3.6 and -2.3.
		controller.placed = Enumerable.Range(1, 4).Select(i => Obj("History" + i, -7.5f + i * 1.3f, 2.5f, -5, screen).AddComponent<SpriteRenderer>()).ToArray();
		controller.megaBetScreen = screen;
		controller.takeWinnings = take;
		controller.vegasSlots = slots;
		controller.winSound = sounds[0];
		controller.loseSound = sounds[1];
		front.SetActive(false);
		// Each pick gives its name, its colour (0 black, 1 red), its suit within that colour,
		// whether it is a colour-only bet, and its x. For example, "Hearts" is colour 1, suit 0,
		// not colour-only, at x 5.1, matching reds[0].
		var picks = new[] { ("Black", 0, 0, true, -6.5f), ("Red", 1, 0, true, -4.5f), ("Spades", 0, 0, false, 2.5f), ("Clubs", 0, 1, false, 3.8f), ("Hearts", 1, 0, false, 5.1f), ("Diamonds", 1, 1, false, 6.4f) };
		foreach (var (name, color, suit, onlyColor, x) in picks)
		{
			var card = Button(name, x, -1.5f, -5, screen, 1.2f, 1.5f).AddComponent<MegaBetCard>();
			card.cam = cam;
			card.card = back;
			card.cardFront = front;
			card.colorNumber = color;
			card.ixactNumber = suit;
			card.onlyColor = onlyColor;
			card.winningsText = texts[0];
			card.doubleText = texts[1];
			card.fourXText = texts[2];
		}
		screen.SetActive(false);
		return screen;
	}
}
