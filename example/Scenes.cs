/*
 * Builds each level's objects in code. Register maps level indices 0 to 2 to builder methods, and
 * EngineHost runs the matching one when that level loads. Each builder begins with NewCanvas,
 * which replaces the shared canvas and words list. It then makes objects through the Panel, Ui,
 * Label and Word factories and wires component fields to one another. Word records every
 * translatable label in words, and that list is handed to the level's translation component. The
 * static Music list is passed to every music player that is built.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The editor's part: builds each level as its Unity scene wires it.</summary>
public static class Scenes
{
	/// <summary>
	/// Length is 44100 samples per second times seconds, e.g. 44100 * 120 = 5,292,000 samples for a
	/// 120-second stereo clip; the clips are static, so every level's player gets the same clip
	/// objects.
	/// </summary>
	public static readonly List<AudioClip> Music = new List<AudioClip>
	{
		AudioClip.Create("Sky Theme", 44100 * 120, 2, 44100, false),
		AudioClip.Create("Wind Theme", 44100 * 90, 2, 44100, false),
		AudioClip.Create("Cloud Theme", 44100 * 150, 2, 44100, false),
	};

	/// <summary>
	/// canvas and words are per-level state set by NewCanvas; Panel calls that pass canvas and
	/// every Word call depend on it having run first, since words starts out null.
	/// </summary>
	static RectTransform canvas;
	static List<TlanslationText> words;

	public static void Register()
	{
		// Main loads index 0 first.
		EngineHost.Levels[0] = StartUpAd;
		EngineHost.Levels[1] = Account;
		EngineHost.Levels[2] = Game;
	}

	static GameObject Obj(string name, Transform parent = null)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		return go;
	}

	static RectTransform Panel(string name, Transform parent, float w = 100, float h = 100, float x = 0, float y = 0, bool active = true)
	{
		// The RectTransform is given in the component list, so the object's transform is a
		// RectTransform and the cast holds.
		RectTransform rt = (RectTransform)new GameObject(name, typeof(RectTransform)).transform;
		rt.parent = parent;
		rt.sizeDelta = new Vector2(w, h);
		// Set after the parent is assigned, so the position is relative to the parent.
		rt.localPosition = new Vector3(x, y, 0);
		rt.gameObject.SetActive(active);
		return rt;
	}

	static T Ui<T>(string name, Transform parent, float alpha = 1, bool active = true, float x = 0, float y = 0) where T : Graphic
	{
		// Every graphic sits on its own 100 by 100 panel, and alpha only changes the alpha of
		// white, e.g. alpha 0 gives a fully transparent white.
		T graphic = Panel(name, parent, 100, 100, x, y, active).gameObject.AddComponent<T>();
		graphic.color = new Color(1, 1, 1, alpha);
		return graphic;
	}

	static Text Label(string name, Transform parent, string text = "", float alpha = 1)
	{
		Text label = Ui<Text>(name, parent, alpha);
		label.text = text;
		return label;
	}

	/// <summary>A text that the scene's translation script fills from the given row.</summary>
	static Text Word(string name, Transform parent, int row, float alpha = 1)
	{
		// The label starts empty; row is a line index in the file that Languages loads, e.g. row 9
		// is its tenth line.
		Text label = Label(name, parent, string.Empty, alpha);
		words.Add(new TlanslationText { text = name, IDLine = row, UIText = label });
		return label;
	}

	static void NewCanvas()
	{
		// The canvas is a 1080 by 1920 root object, and a fresh words list keeps each level's
		// translated labels separate.
		canvas = Panel("Canvas", null, 1080, 1920);
		words = new List<TlanslationText>();
	}

	/// <summary>A sliding window: the canvas, the panel that slides, and the inner panel whose height parks it below view.</summary>
	static List<RectTransform> Window(string name, float height = 1200)
	{
		// Callers index the result: [0] is the canvas, [1] the full-size panel and [2] the
		// 1000-wide inner panel of the given height.
		RectTransform panel = Panel(name, canvas, 1080, 1920);
		return new List<RectTransform> { canvas, panel, Panel(name + " Panel", panel, 1000, height) };
	}

	/// <summary>A window of three pages 315 wide, their icons and the indicator, as CharacterGUI and SettingsGUI use them.</summary>
	static List<RectTransform> Paged(string name, out List<RectTransform> pages, out List<RectTransform> tra, out List<Image> icons, out List<GraphicTarget> targets, out GameObject mask)
	{
		List<RectTransform> guir = Window(name);
		// The mask is one page wide (315) while the row holds three pages (945), placed at x 0,
		// 315 and 630.
		mask = Panel("Mask", guir[2], 315, 1000).gameObject;
		RectTransform pageRow = Panel("Pages", mask.transform, 945, 1000);
		pages = new List<RectTransform>();
		icons = new List<Image>();
		targets = new List<GraphicTarget>();
		for (int i = 0; i < 3; i++)
		{
			pages.Add(Panel("Page " + (i + 1), pageRow, 315, 1000, i * 315));
			// The icons sit at x -100, 0 and 100 at height 550, one per page.
			icons.Add(Ui<Image>("Page Icon " + (i + 1), guir[2], 1, true, -100 + i * 100, 550));
			targets.Add(new GraphicTarget { On = new Sprite { name = "Icon " + (i + 1) + " On" }, Off = new Sprite { name = "Icon " + (i + 1) + " Off" } });
		}
		// tra[0] is the page row and tra[1] the 20 by 5 indicator at (-70, 500).
		tra = new List<RectTransform> { pageRow, Panel("Indicator", guir[2], 20, 5, -70, 500) };
		return guir;
	}

	static AudioControl MusicPlayer(bool startScene)
	{
		GameObject go = Obj("Music");
		AudioControl music = go.AddComponent<AudioControl>();
		// The AudioSource shares the music object; StartScene is true only for the start-up level.
		music.audioSource = go.AddComponent<AudioSource>();
		music.Music = Music;
		music.StartScene = startScene;
		return music;
	}

	static void StartUpAd()
	{
		NewCanvas();
		AdColonySettings settings = Obj("AdColony").AddComponent<AdColonySettings>();
		settings.version = "1.0";
		settings.Android_appId = "app-android-1";
		settings.Android_zoneId1 = "zone-android-1";
		settings.iOS_appId = "app-ios-1";
		settings.iOS_zoneId1 = "zone-ios-1";
		// The ad components go on the canvas object, and Loading is hidden until they show it.
		StartsAds ads = canvas.gameObject.AddComponent<StartsAds>();
		ads.SkipText = Label("Skip", canvas);
		ads.TimeSkip = 15;
		ads.Loading = Label("Loading", canvas, "Loading...").gameObject;
		ads.Loading.SetActive(false);
		MusicPlayer(true);
	}

	static void Account()
	{
		NewCanvas();
		// Each level makes its own Languages object, which loads the rows that the Word row
		// numbers index.
		Obj("Languages").AddComponent<Languages>();
		GameObject ui = canvas.gameObject;
		// All account components share the canvas object, so lookup by type finds each of them
		// there.
		AccountGUIMenager menager = ui.AddComponent<AccountGUIMenager>();
		LanguageChoice language = ui.AddComponent<LanguageChoice>();
		TlanslationAccount tlanslation = ui.AddComponent<TlanslationAccount>();
		AccountChoice choice = ui.AddComponent<AccountChoice>();
		BackIcon back = ui.AddComponent<BackIcon>();
		AccountMyHero hero = ui.AddComponent<AccountMyHero>();
		AccountMyProfile profile = ui.AddComponent<AccountMyProfile>();
		BlockClick block = ui.AddComponent<BlockClick>();
		Messeng messeng = ui.AddComponent<Messeng>();
		// The list is handed over before the later Word calls, which keep adding to this same list
		// object.
		tlanslation.TlanslationTextUI = words;
		tlanslation.enabled = true;

		menager.start = false;
		menager.LanguageChoice = language;
		menager.accountChoice = choice;
		menager.accountMyProfile = profile;

		language.TlanslationAccount = tlanslation;
		language.GUIR = Window("Language Window");
		// GUITra holds the sliding panel, the choose hint (row 0) and the confirm hint (row 1);
		// the confirm hint starts hidden.
		language.GUITra = new List<Transform> { language.GUIR[1], Word("Choose Hint", language.GUIR[2], 0).transform, Word("Confirm Hint", language.GUIR[2], 1).transform };
		language.GUITra[2].gameObject.SetActive(false);
		// Buttons and their labels are in matching order, English then Polish.
		language.GUIG = new List<Image> { Ui<Image>("English Button", language.GUIR[2]), Ui<Image>("Polish Button", language.GUIR[2]) };
		language.GUIT = new List<Text> { Label("English", language.GUIG[0].transform, "English"), Label("Polski", language.GUIG[1].transform, "Polski") };

		choice.accountMyHero = hero;
		choice.GUIR = Window("Account Choice", 200);
		choice.GUITra = new List<Transform> { choice.GUIR[1] };
		Word("Account Title", choice.GUIR[2], 2);
		Word("Guest Button", choice.GUIR[2], 3);

		back.accountChoice = choice;
		back.accountMyHero = hero;
		back.accountMyProfile = profile;
		// The back icon has alpha 0, and its GUITra entry is the same object's transform.
		back.GUIG = new List<Graphic> { Ui<Image>("Back Icon", canvas, 0) };
		back.GUITra = new List<Transform> { back.GUIG[0].transform };

		// A black fade at alpha 0 starts inactive; it and its row 9 text are shared by the hero
		// and profile lists below.
		Image fade = Ui<Image>("Fade", canvas, 0, false);
		fade.color = new Color(0, 0, 0, 0);
		Text fadeText = Word("Fade Text", fade.transform, 9, 0);

		hero.backIcon = back;
		hero.blockClick = block;
		hero.GUIR = Window("Create Hero", 600);
		hero.GUIIF = new List<InputField> { Panel("Hero Name", hero.GUIR[2]).gameObject.AddComponent<InputField>() };
		Image create = Ui<Image>("Create Button", hero.GUIR[2]);
		hero.GUIB = new List<Button> { create.gameObject.AddComponent<Button>() };
		// The lists are ordered: GUIG is create button then fade; GUIT is create text, title, then
		// fade text.
		hero.GUIG = new List<Graphic> { create, fade };
		hero.GUIT = new List<Text> { Word("Create Text", create.transform, 6), Word("Create Title", hero.GUIR[2], 4), fadeText };
		hero.GUITra = new List<Transform> { hero.GUIR[1] };
		Word("Hero Name Hint", hero.GUIIF[0].transform, 5);

		profile.blockClick = block;
		profile.accountChoice = choice;
		profile.accountMyHero = hero;
		profile.GUIR = Window("My Profile", 800);
		// The name fields are plain labels with no row, so translation does not fill them.
		profile.GUIT = new List<Text> { Label("Hero Name", profile.GUIR[2]), Label("User Name", profile.GUIR[2]), fadeText };
		profile.GUITra = new List<Transform> { profile.GUIR[1] };
		profile.GUIG = new List<Graphic> { fade };
		Word("Login Button", profile.GUIR[2], 7);
		Word("Logout Button", profile.GUIR[2], 8);

		block.messeng = messeng;
		// The block panel covers the whole canvas and starts inactive.
		block.GUITra = new List<Transform> { Panel("Block", canvas, 1080, 1920, 0, 0, false) };

		messeng.blockClick = block;
		messeng.GUIR = Window("Message", 500);
		messeng.GUITra = new List<Transform> { messeng.GUIR[1] };
		// Five labels go into the message's GUIT in this order.
		foreach (string name in new[] { "Title Green", "Title", "Description", "Button Left", "Button Right" })
			messeng.GUIT.Add(Label(name, messeng.GUIR[2]));

		LoadAnimationAccount load = Obj("Load Animation").AddComponent<LoadAnimationAccount>();
		load.accountGUIMenager = menager;
		load.accountChoice = choice;
		load.accountMyHero = hero;
		load.accountMyProfile = profile;
		load.backIcon = back;
		load.blockClick = block;
		load.languageChoice = language;
		load.GUIG = Ui<Image>("Cover", canvas);
		load.GUIT = Word("Cover Text", load.GUIG.transform, 9);
		// The cover is built through Panel, so its transform is a RectTransform and the cast
		// holds.
		load.GUITra = (RectTransform)load.GUIG.transform;

		MusicPlayer(false);
	}

	static void Game()
	{
		NewCanvas();
		Obj("Languages").AddComponent<Languages>();
		// The drag command sets the shared pointer's drag object; this component copies it each
		// Update, and the character and settings GUIs get it as PED.
		JS_PointerEventData pointer = Obj("EventSystem").AddComponent<JS_PointerEventData>();

		GameObject playerGlobal = Obj("Player Global");
		PlayerMovement movement = playerGlobal.AddComponent<PlayerMovement>();
		// PlayerMovement rises SpeedV × TimeScale × deltaTime per frame, e.g. 2 × 1 × 0.02 = 0.04
		// in play and 0 in the menu.
		movement.SpeedV = 2;
		PlayerPoints points = playerGlobal.AddComponent<PlayerPoints>();
		StatisticsManager stats = playerGlobal.AddComponent<StatisticsManager>();
		// StatisticsManager adds the saved ExtraLife to this base of 1 at Start.
		stats.health = 1;
		Obj("Main Camera", playerGlobal.transform).AddComponent<Camera>().transform.localPosition = new Vector3(0, 0, -10);
		GameObject body = Obj("Player", playerGlobal.transform);
		GameObject balloon = Obj("Balon", playerGlobal.transform);
		// The balloon sits 1.5 units above the player root, and the camera 10 units behind it.
		balloon.transform.localPosition = new Vector3(0, 1.5f, 0);
		RotacjaAllinOne rotations = playerGlobal.AddComponent<RotacjaAllinOne>();
		// Rotations holds the body's Animator first, then the balloon's.
		rotations.Rotations = new List<Behaviour> { body.AddComponent<Animator>(), balloon.AddComponent<Animator>() };

		GameObject terrain = Obj("Terrain");
		Wind wind = terrain.AddComponent<Wind>();
		LevelController level = terrain.AddComponent<LevelController>();
		WindMenager windMenager = terrain.AddComponent<WindMenager>();
		windMenager.wind = wind;
		// WindMenager moves the wind toward 2 at speed 1 per second, so from 0 it takes 2 seconds
		// to reach full strength.
		windMenager.strength = 2;

		GameObject clouds = Obj("Clouds");
		clouds.tag = "Cloud";
		Cloud cloud = clouds.AddComponent<Cloud>();
		cloud.wind = wind;
		cloud.levelController = level;
		for (int i = 0; i < 22; i++)
		{
			GameObject prefab = EngineHost.MakePrefab(Obj("Cloud Shape " + (i % 3 + 1)));
			prefab.AddComponent<SpriteRenderer>();
			prefab.AddComponent<CloudMovement>();
			// Shapes cycle 1, 2, 3 as i % 3 gives 0, 1, 2, and the scale ranges are 0.5–1,
			// 0.75–1.25 and 1–1.5; e.g. i = 4 gives shape 2 with scale 0.75–1.25.
			cloud.cloudParametr.Add(new CloudParametr { GO = prefab, MinScale = 0.5f + i % 3 * 0.25f, MaxScale = 1f + i % 3 * 0.25f });
		}

		GameObject ui = Obj("ManagerGUI");
		BackIcon back = ui.AddComponent<BackIcon>();
		FrontInterface front = ui.AddComponent<FrontInterface>();
		CharacterGUI character = ui.AddComponent<CharacterGUI>();
		CreateMyHero hero = ui.AddComponent<CreateMyHero>();
		CharacterUpgrading upgrading = ui.AddComponent<CharacterUpgrading>();
		CharacterStatistics statistics = ui.AddComponent<CharacterStatistics>();
		SettingsGUI settings = ui.AddComponent<SettingsGUI>();
		LanguageSettings languageSettings = ui.AddComponent<LanguageSettings>();
		VolumeSettings volume = ui.AddComponent<VolumeSettings>();
		TlanslationGame tlanslation = ui.AddComponent<TlanslationGame>();
		GamePlayAds gamePlayAds = ui.AddComponent<GamePlayAds>();
		AdsNotification notification = ui.AddComponent<AdsNotification>();
		tlanslation.TlanslationTextUI = words;
		tlanslation.createMyHero = hero;
		tlanslation.enabled = true;

		GameObject death = Obj("GUIManager");
		AnimDeathPlayer animDeath = death.AddComponent<AnimDeathPlayer>();
		death.AddComponent<GUIManager>().animDeathPlayer = animDeath;
		Balon balon = death.AddComponent<Balon>();

		back.CharacterGUI = character;
		back.SettingsGUI = settings;
		back.GUIG = new List<Graphic> { Ui<Image>("Back Icon", canvas, 0) };
		back.GUITra = new List<Transform> { back.GUIG[0].transform };

		RectTransform menu = Panel("Menu", canvas, 1080, 1920);
		front.WindMenager = windMenager;
		front.animDeathPlayer = animDeath;
		front.playerPoints = points;
		front.settingsGUI = settings;
		front.NewRecortText = Word("New Record", canvas, 17).gameObject;
		front.NewRecortText.SetActive(false);
		front.GUITra = new List<RectTransform>();
		front.GUIG = new List<Graphic>();
		front.animator = new List<Animator>();
		front.GUIB = new List<Button>();
		string[] icons = { "Logo", "Play", "Character", "Settings", "Rate" };
		for (int i = 0; i < icons.Length; i++)
		{
			// Logo (i = 0) sits at (0, 400) with alpha 0; the others sit at y -600 and x -450 + i
			// × 180: -270, -90, 90, 270.
			Image icon = Ui<Image>(icons[i], menu, i == 0 ? 0 : 1, true, i == 0 ? 0 : -450 + i * 180, i == 0 ? 400 : -600);
			front.GUITra.Add((RectTransform)icon.transform);
			front.GUIG.Add(icon);
			// Only Play, Character and Settings (i 1 to 3) get text rows 10 to 12 and a disabled
			// Animator and Button, so animator and GUIB hold three entries at index i - 1 while
			// GUITra and GUIG hold five.
			if (i < 1 || i > 3) continue;
			Word(icons[i] + " Text", icon.transform, 9 + i);
			front.animator.Add(icon.gameObject.AddComponent<Animator>());
			front.GUIB.Add(icon.gameObject.AddComponent<Button>());
			front.animator[i - 1].enabled = false;
			front.GUIB[i - 1].enabled = false;
		}
		front.Background = Obj("Background").AddComponent<SpriteRenderer>();
		front.GUIGP = Ui<Image>("Play Shade", canvas, 0);
		front.GUITP = Label("Points", canvas, "0", 0);

		character.PED = pointer;
		character.CreateMyHero = hero;
		// out arguments can only be fields, not properties. GUIB receives the three pages, GUITra
		// the row and indicator, GUIG the icons, and IconOpcion the sprite pairs.
		character.GUIR = Paged("Character", out character.GUIB, out character.GUITra, out character.GUIG, out character.IconOpcion, out character.mask);

		RectTransform heroPage = character.GUIB[0];
		hero.statisticsManager = stats;
		hero.ListMode = new List<DataListMode>();
		hero.PlayerMode = new List<PlayerMode>();
		hero.MyCharacterArt = new List<int>();
		Color[] palette = { new Color(1, 1, 1, 1), new Color(0.9f, 0.2f, 0.2f, 1), new Color(0.2f, 0.4f, 0.9f, 1) };
		for (int i = 0; i < 3; i++)
		{
			List<AllColorBUY> colors = new List<AllColorBUY>();
			for (int j = 0; j < palette.Length; j++)
				colors.Add(new AllColorBUY { color = palette[j], Price = j * 100 * (i + 1), BUY = j == 0 });
			hero.ListMode.Add(new DataListMode { Name = string.Empty, Colors = colors, ModeGraphic = new List<Image> { Ui<Image>("Preview " + (i + 1), heroPage) } });
			// Each mode gets a preview image on the hero page, a sprite part under the player body
			// and a starting choice of 0.
			hero.PlayerMode.Add(new PlayerMode { ModeGraphic = new List<SpriteRenderer> { Obj("Part " + (i + 1), body.transform).AddComponent<SpriteRenderer>() } });
			hero.MyCharacterArt.Add(0);
		}
		hero.TextMode = Label("Mode Name", heroPage);
		hero.ImageColor = Ui<Image>("Mode Color", heroPage);
		hero.ButtonOn = Panel("Choose Button", heroPage).gameObject;
		hero.TextButtonOn = Label("Text", hero.ButtonOn.transform);
		hero.TextButtonOn2 = Label("Text Pressed", hero.ButtonOn.transform);
		hero.ButtonOff = Panel("No Funds Button", heroPage).gameObject;
		hero.TextButtonOff = Label("Text", hero.ButtonOff.transform);

		RectTransform upgradePage = character.GUIB[1];
		Word("Upgrades Title", upgradePage, 13);
		upgrading.statisticsManager = stats;
		upgrading.ButtonOn = Panel("Life Button", upgradePage).gameObject;
		upgrading.TextButtonOn = Label("Text", upgrading.ButtonOn.transform);
		upgrading.TextButtonOn2 = Label("Text Pressed", upgrading.ButtonOn.transform);
		upgrading.ButtonOff = Panel("Life Button Off", upgradePage).gameObject;
		upgrading.TextButtonOff = Label("Text", upgrading.ButtonOff.transform);
		upgrading.ButtonOnNext = Panel("Extra Life Button", upgradePage).gameObject;
		upgrading.TextButtonOnNext = Label("Text", upgrading.ButtonOnNext.transform);
		upgrading.TextButtonOn2Next = Label("Text Pressed", upgrading.ButtonOnNext.transform);
		upgrading.ButtonOffNext = Panel("Extra Life Button Off", upgradePage).gameObject;
		upgrading.TextButtonOffNext = Label("Text", upgrading.ButtonOffNext.transform);

		RectTransform statisticsPage = character.GUIB[2];
		Word("Statistics Title", statisticsPage, 14);
		statistics.Background = statisticsPage.gameObject;
		statistics.Round = Label("Round", statisticsPage);
		statistics.TheBest = Label("The Best", statisticsPage);
		statistics.Money = Label("Money", statisticsPage);
		statistics.GameTime = Label("Game Time", statisticsPage);

		settings.PED = pointer;
		settings.volumeSettings = volume;
		settings.languageSettings = languageSettings;
		settings.GUIR = Paged("Settings", out settings.GUIB, out settings.GUITra, out settings.GUIG, out settings.IconOpcion, out settings.mask);
		// The scroll view and its 10-wide bar are on the second settings page; the language and
		// music controls are on the first.
		settings.scroll = Panel("Scroll", settings.GUIB[1], 315, 1000).gameObject;
		settings.ScrollComponent = settings.scroll.AddComponent<ScrollRect>();
		settings.ScrollComponentBar = Panel("Scrollbar", settings.GUIB[1], 10, 1000).gameObject.AddComponent<Scrollbar>();
		Word("Settings Title", settings.GUIR[2], 12);

		languageSettings.TlanslationGame = tlanslation;
		languageSettings.settingsGUI = settings;
		Word("Language Title", settings.GUIB[0], 15);
		languageSettings.GUIG = new List<Image> { Ui<Image>("English Button", settings.GUIB[0]), Ui<Image>("Polish Button", settings.GUIB[0]) };
		languageSettings.GUIT = new List<Text> { Label("English", languageSettings.GUIG[0].transform, "English"), Label("Polski", languageSettings.GUIG[1].transform, "Polski") };
		Word("Music Title", settings.GUIB[0], 16);

		gamePlayAds.FrontInterface = front;
		gamePlayAds.AnimDeathPlayer = animDeath;
		gamePlayAds.Test = new List<GameObject> { menu.gameObject };
		gamePlayAds.GUIG = Ui<Image>("Ad Button", canvas);
		gamePlayAds.GUIB = gamePlayAds.GUIG.gameObject.AddComponent<Button>();
		gamePlayAds.Animator = gamePlayAds.GUIG.gameObject.AddComponent<Animator>();

		notification.GUIR = Window("Reward", 500);
		Word("Reward Text", notification.GUIR[2], 18);
		Word("Accept Button", notification.GUIR[2], 19);

		animDeath.WindMenager = windMenager;
		animDeath.Rotations = rotations;
		animDeath.statisticsManager = stats;
		animDeath.playerMovement = movement;
		animDeath.playerPoints = points;
		animDeath.GUIR = new List<Rect> { new Rect(), new Rect(), new Rect() };
		animDeath.GUIS = new List<GUIStyle> { new GUIStyle(), new GUIStyle(), new GUIStyle() };
		// Three colours are set, in this order: opaque white, transparent white, opaque black.
		animDeath.GUIC = new List<Color> { new Color(1, 1, 1, 1), new Color(1, 1, 1, 0), new Color(0, 0, 0, 1) };
		animDeath.animStart = true;
		balon.Rotations = rotations;
		balon.animDeathPlayer = animDeath;
		balon.balon = balloon.transform;
		balon.speed = 3;

		Obj("Play Hint").AddComponent<DestroyTime>().Destroy_Time = 10;
		RandomSpin spin = Obj("Star").AddComponent<RandomSpin>();
		spin.minAngularVelocity = 1;
		spin.maxAngularVelocity = 3;
		Backgroung background = Obj("Background GUI").AddComponent<Backgroung>();
		// One entry is added to each of the three lists the component already holds, with rect,
		// style and colour at the same index.
		background.GUI_R.Add(new Rect(36, 64, 288, 512));
		background.GUI_S.Add(new GUIStyle { fontSize = 20, contentOffset = new Vector2(10, 5) });
		background.GUI_C.Add(new Color(1, 1, 1, 1));

		LoadAnimationGame load = Obj("Load Animation").AddComponent<LoadAnimationGame>();
		// The ads component gets the load animation only after it has been created here.
		gamePlayAds.LoadAnimationGame = load;
		load.CharacterGUI = character;
		load.SettingsGUI = settings;
		load.FrontInterface = front;
		load.AdsNotification = notification;
		load.GUIG = Ui<Image>("Cover", canvas);
		load.GUIT = Word("Cover Text", load.GUIG.transform, 9);
		load.GUITra = (RectTransform)load.GUIG.transform;

		// Volume switching acts on this level's own music player.
		volume.audioControl = MusicPlayer(false);
	}
}
