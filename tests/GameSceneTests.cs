/*
 * Drives the game scene (level 2) through its start animation, front menu, hero shop, upgrades,
 * statistics, settings, rewarded ads, death and clouds. The tests step the stub's frame loop and
 * read back PlayerPrefs and the scripts' public fields. Because EngineHost.LoadLevel builds a
 * scene without running a frame, a Frames call comes before any state that depends on Start. Where
 * an outcome takes an unknown number of frames, a while loop steps one frame at a time until the
 * condition changes. PlayerPrefs set between loads carry state into the rebuilt scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class GameSceneTests
{
	[Fact]
	public void StartRunsTheWindowsOnceThenTheMenuIntro()
	{
		Boot();
		EngineHost.LoadLevel(2);
		Frames(1);
		// One frame after the load, the intro runs at timeScale 10. The loop counts frames until
		// LoadAnimationGame is gone, and the |= flags catch each window's brief open stage.
		Assert.Equal(10f, Time.timeScale);
		CharacterGUI character = Find<CharacterGUI>();
		SettingsGUI settings = Find<SettingsGUI>();
		bool characterOpened = false, settingsOpened = false;
		int frames = 0;
		for (; Find<LoadAnimationGame>() != null; frames++)
		{
			Frames(1);
			characterOpened |= character.etap_AnimWindowOn == 2;
			settingsOpened |= settings.etap_AnimWindowOn == 2;
		}
		Assert.True(characterOpened && settingsOpened);
		Assert.InRange(frames, 60, 90);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Find<FrontInterface>().animOn);
		Assert.False(character.animWindowOn || settings.animWindowOn || Find<AdsNotification>().animWindowOn);
	}

	[Fact]
	public void PlayWaitsForTheIntroThenStartsTheRound()
	{
		Boot();
		EngineHost.LoadLevel(2);
		FrontInterface front = Find<FrontInterface>();
		while (Find<LoadAnimationGame>() != null) Frames(1);
		Frames(5);
		// A press while the front interface is still animating is ignored: StartRunGame stays
		// false and the play button stays disabled.
		Do("FrontInterface.PlayButton()");
		Assert.False(front.StartRunGame);
		Assert.False(front.GUIB[0].enabled);
		while (front.animOn) Frames(1);
		Assert.Equal(1f, front.scaleGUI);
		Assert.Equal(1f, front.GUIG[4].color.a);
		Assert.True(front.GUIB.All(b => b.enabled) && front.animator.All(a => a.enabled));
		// The second press, after the animation has ended, starts round 1 at timeScale 1, fades
		// every GUI graphic to alpha 0 and sets the wind between 0.5 and 2.
		Do("FrontInterface.PlayButton()");
		Frames(60);
		Assert.Equal(1, PlayerPrefs.GetInt("Round"));
		Assert.Equal(1f, PlayerPrefs.GetFloat("TimeScale"));
		Assert.False(front.StartRunGame);
		Assert.True(front.GUIG.All(g => g.color.a == 0));
		Assert.True(Find<WindMenager>().animOn);
		Assert.InRange(Find<Wind>().WindInGame, 0.5f, 2f);
	}

	[Fact]
	public void CharacterWindowSwipesSnapsAndCloses()
	{
		Level(2);
		CharacterGUI character = Find<CharacterGUI>();
		Do("CharacterGUI.OpenButton()");
		Frames(60);
		Assert.Equal("Body", Find<CreateMyHero>().TextMode.text);
		Assert.Equal(1f, Find<BackIcon>().GUIG[0].color.a);
		// A drag of -100 is too short to change page, while -200 moves to page 1. Page 1's
		// position (310 to 316) is about half of page 2's (625 to 631).
		Do("drag CharacterGUI.mask -100");
		Frames(30);
		Assert.Equal(0, character.InMenuId);
		Do("drag CharacterGUI.mask -200");
		Frames(60);
		Assert.Equal(1, character.InMenuId);
		Assert.InRange(character.TransformX, 310f, 316f);
		Assert.Same(character.IconOpcion[1].On, character.GUIG[1].sprite);
		Assert.False(character.GUIB[0].gameObject.activeSelf);
		// No frame is stepped before this check, so the long drag back to page 0 must take effect
		// at once.
		Do("drag CharacterGUI.mask 800");
		Assert.Equal(0, character.InMenuId);
		Do("CharacterGUI.MoveTo(2)");
		Frames(60);
		Assert.InRange(character.TransformX, 625f, 631f);
		Do("key Escape");
		Frames(60);
		Assert.False(character.animWindowOn);
		Assert.Equal(0f, Find<BackIcon>().GUIG[0].color.a);
	}

	[Fact]
	public void HeroColoursAreBoughtChosenSavedAndResetForANewHero()
	{
		// With Money 150 and Polish texts, colour 2 costs 200 and cannot be bought. Colour 1 costs
		// 100, so buying it leaves 50.
		Level(2, "Money=150", "Language=1");
		CreateMyHero hero = Find<CreateMyHero>();
		Do("CreateMyHero.ButtonModeBack()");
		// Mode ids wrap around: back from 0 gives 2, and next from 2 gives 0.
		Assert.Equal(2, hero.IDMode);
		Do("CreateMyHero.ButtonModeNext()");
		Assert.Equal(0, hero.IDMode);
		Frames(1);
		Assert.Equal("WYBRANO", hero.TextButtonOn.text);
		Do("CreateMyHero.ButtonModeColorBack()");
		Frames(1);
		Assert.Equal(2, hero.ListMode[0].IDSelect);
		Assert.True(hero.ButtonOff.activeSelf);
		Assert.Equal("BRAK FUNDUSZY\n(200$)", hero.TextButtonOff.text);
		Do("CreateMyHero.ButtonModeColorBack()");
		Frames(1);
		Assert.Equal("KUP\n(100$)", hero.TextButtonOn.text);
		PlayerPrefs.SetInt("Language", 0);
		Frames(1);
		// Setting Language to 0 retranslates the button on the next frame, without a reload.
		Assert.Equal("BUY\n(100$)", hero.TextButtonOn.text);
		Do("CreateMyHero.ButtonChooseBuy()");
		Frames(1);
		Assert.Equal(50, PlayerPrefs.GetInt("Money"));
		Assert.Equal("SELECTED", hero.TextButtonOn.text);
		Assert.Equal(hero.ListMode[0].Colors[1].color, hero.PlayerMode[0].ModeGraphic[0].color);
		Do("CreateMyHero.ButtonModeColorBack()");
		Frames(1);
		Assert.Equal("SELECT", hero.TextButtonOn.text);
		// Choosing the already owned colour 0 costs nothing, so Money stays 50. Next then selects
		// colour 1 again before the reload.
		Do("CreateMyHero.ButtonChooseBuy()");
		Assert.Equal(50, PlayerPrefs.GetInt("Money"));
		Do("CreateMyHero.ButtonModeColorNext()");
		Do("CreateMyHero.ButtonChooseBuy()");

		EngineHost.LoadLevel(2);
		Frames(1);
		hero = Find<CreateMyHero>();
		Assert.Equal(1, hero.MyCharacterArt[0]);
		Assert.True(hero.ListMode[0].Colors[1].BUY);
		Assert.Equal(hero.ListMode[0].Colors[1].color, hero.PlayerMode[0].ModeGraphic[0].color);
		// 400 frames let the start animation finish. Browsing to colour 2 and leaving with Escape
		// must bring the selection back to colour 1.
		Frames(400);
		Do("CharacterGUI.OpenButton()");
		Frames(60);
		Do("CreateMyHero.ButtonModeColorNext()");
		Do("key Escape");
		Frames(60);
		Do("CharacterGUI.OpenButton()");
		Frames(60);
		Assert.Equal(1, hero.ListMode[0].IDSelect);
		Assert.Equal(hero.ListMode[0].Colors[1].color, hero.ImageColor.color);

		// With NoLoad set, the next load starts a fresh hero: the art and the bought flag are
		// reset, and NoLoad is cleared.
		PlayerPrefs.SetInt("NoLoad", 1);
		EngineHost.LoadLevel(2);
		Frames(1);
		hero = Find<CreateMyHero>();
		Assert.Equal(0, hero.MyCharacterArt[0]);
		Assert.False(hero.ListMode[0].Colors[1].BUY);
		Assert.Equal(0, PlayerPrefs.GetInt("NoLoad"));
	}

	[Fact]
	public void UpgradesSellALifeAndTheOneTimeExtraLife()
	{
		// Starting from 5300, the extra life costs 5000 and a life costs 200, leaving 100. The
		// extra life brings health to 2 and the bought life to 3; a second life is then refused.
		Level(2, "Money=5300");
		CharacterUpgrading upgrading = Find<CharacterUpgrading>();
		StatisticsManager stats = Find<StatisticsManager>();
		Assert.Equal("KUP\n(200$)", upgrading.TextButtonOn.text);
		Do("CharacterUpgrading.ButtonBuyNext()");
		Frames(1);
		Assert.Equal(2, stats.health);
		Assert.Equal(1, PlayerPrefs.GetInt("ExtraLife"));
		Assert.Equal("WYKORZYSTANO", upgrading.TextButtonOffNext.text);
		Do("CharacterUpgrading.ButtonBuy()");
		Frames(1);
		Assert.Equal(3, stats.health);
		Assert.Equal(100, stats.money);
		Assert.Equal("WYKORZYSTANO", upgrading.TextButtonOff.text);
		Do("CharacterUpgrading.ButtonBuy()");
		Assert.Equal(3, stats.health);

		PlayerPrefs.SetInt("Money", 100);
		// ExtraLife is still 1, so the reloaded scene has health 2. Money 100 is below the 200
		// price, so only the disabled button shows.
		EngineHost.LoadLevel(2);
		Frames(2);
		upgrading = Find<CharacterUpgrading>();
		Assert.Equal(2, Find<StatisticsManager>().health);
		Assert.Equal("BRAK FUNDUSZY\n(200$)", upgrading.TextButtonOff.text);
		Assert.True(upgrading.ButtonOff.activeSelf && !upgrading.ButtonOn.activeSelf);
		// With 5200 and ExtraLife cleared, 200 for the life and 5000 for the extra life leave
		// exactly 0 and health 3.
		PlayerPrefs.SetInt("Money", 5200);
		PlayerPrefs.SetInt("ExtraLife", 0);
		Frames(1);
		Do("CharacterUpgrading.ButtonBuy()");
		Frames(1);
		Assert.True(upgrading.ButtonOnNext.activeSelf);
		Do("CharacterUpgrading.ButtonBuyNext()");
		Assert.Equal(0, PlayerPrefs.GetInt("Money"));
		Assert.Equal(1, PlayerPrefs.GetInt("ExtraLife"));
		Assert.Equal(3, Find<StatisticsManager>().health);
	}

	[Fact]
	public void StatisticsShowWhileTheirPageShows()
	{
		Level(2, "Round=4", "RecordGame=12", "TotalEarnings=350");
		// 90061 s is 86400 + 3600 + 60 + 1, shown as 1d 1h 1m 1s. Later, 3725 s is 3600 + 120 + 5,
		// shown as 1h 2m 5s.
		PlayerPrefs.SetFloat("TimeGame", 90061);
		CharacterStatistics statistics = Find<CharacterStatistics>();
		PlayerPrefs.SetInt("Round", 5);
		Frames(1);
		// Round changes to 5 after the scene is built, but the text keeps 4 until the statistics
		// page, page 2, is shown.
		Assert.Equal("4", statistics.Round.text);
		Do("CharacterGUI.OpenButton()");
		Frames(60);
		Assert.Equal("4", statistics.Round.text);
		Do("CharacterGUI.MoveTo(2)");
		Frames(60);
		Assert.Equal("5", statistics.Round.text);
		Assert.Equal("12", statistics.TheBest.text);
		Assert.Equal("350 $", statistics.Money.text);
		Assert.Equal("1d 1h 1m 1s", statistics.GameTime.text);
		PlayerPrefs.SetFloat("TimeGame", 3725);
		Frames(1);
		Assert.Equal("1h 2m 5s", statistics.GameTime.text);
	}

	[Fact]
	public void SettingsSwipePagesScrollVerticallyAndClose()
	{
		Level(2);
		SettingsGUI settings = Find<SettingsGUI>();
		Do("SettingsGUI.OpenButton()");
		Frames(60);
		Assert.Equal(1f, Find<BackIcon>().GUIG[0].color.a);
		// A drag of -300 moves to page 1. The vertical drag then turns scrolling on only while the
		// pointer is held, and it is off one frame after release.
		Do("drag SettingsGUI.mask -300");
		Frames(60);
		Assert.Equal(1, settings.InMenuId);
		PointerDragTo(settings.scroll, 0, 100);
		Assert.True(settings.ScrollComponent.vertical);
		Assert.Equal(1, settings.InMenuId);
		Frames(1);
		Assert.False(settings.ScrollComponent.vertical);
		Do("BackIcon.BackButton()");
		Frames(60);
		Assert.False(settings.animWindowOn);
		Assert.Equal(0f, Find<BackIcon>().GUIG[0].color.a);
	}

	/// <summary>Presses on the object and moves the pointer, leaving it held.</summary>
	static void PointerDragTo(GameObject target, float dx, float dy)
	{
		UnityEngine.EventSystems.PointerInputModule.Pointer.pointerDrag = target;
		Input.Held.Add(KeyCode.Mouse0);
		// (540, 960) is the centre of the stub's 1080 by 1920 screen; one frame there starts the
		// press before the pointer moves.
		Input.mousePosition = new Vector3(540, 960, 0);
		Frames(1);
		Input.mousePosition += new Vector3(dx, dy, 0);
		Frames(2);
		// Clearing the target, the held button and the position lets the next frame see the
		// pointer released.
		UnityEngine.EventSystems.PointerInputModule.Pointer.pointerDrag = null;
		Input.Held.Clear();
		Input.mousePosition = Vector3.zero;
	}

	[Fact]
	public void LanguageSettingRetranslatesTheGame()
	{
		Level(2);
		LanguageSettings language = Find<LanguageSettings>();
		Do("SettingsGUI.OpenButton()");
		Frames(60);
		// Color32 converts by dividing by 255, so 204 becomes 0.8 and 128 about 0.502. The cast
		// makes both sides Color for the exact comparison.
		Assert.Equal((Color)new Color32(0, 204, 204, 255), language.GUIT[0].color);
		Do("LanguageSettings.LanguageButton(1)");
		Frames(2);
		Assert.Equal(1, PlayerPrefs.GetInt("Language"));
		Assert.Equal((Color)new Color32(0, 204, 204, 255), language.GUIT[1].color);
		Assert.Equal((Color)new Color32(128, 128, 128, 255), language.GUIT[0].color);
		Assert.Equal("Graj", Do("TlanslationGame.TlanslationTextUI[1].UIText.text"));
		Assert.Equal("Ciało", Find<CreateMyHero>().ListMode[0].Name);
	}

	[Fact]
	public void MusicSwitchSilencesAtOnceAndIsKeptForTheNextScene()
	{
		Level(2);
		// No frame is stepped, so the flag and AudioListener.volume must change within the call. A
		// reload keeps volume 0.
		Do("VolumeSettings.VolumeButton()");
		Assert.Equal(1, PlayerPrefs.GetInt("Valume_Mucis"));
		Assert.Equal(0f, AudioListener.volume);
		EngineHost.LoadLevel(2);
		Frames(1);
		Assert.Equal(0f, AudioListener.volume);
		Do("VolumeSettings.VolumeButton()");
		Assert.Equal(0, PlayerPrefs.GetInt("Valume_Mucis"));
		Assert.Equal(1f, AudioListener.volume);
		Assert.False(Find<AudioControl>().pause);
	}

	[Fact]
	public void RewardedVideoWaitsForTheCooldownAndRewardsOnAcceptOnly()
	{
		Level(2);
		GamePlayAds ads = Find<GamePlayAds>();
		AdsNotification notification = Find<AdsNotification>();
		// Entering the scene stores a cooldown of 200 to 299, and the ad button stays off until
		// the cooldown is set to 0.
		Assert.InRange(ads.TimeNewAds, 200f, 299f);
		Assert.Equal(ads.TimeNewAds, PlayerPrefs.GetFloat("TimeNewAds"));
		Assert.False(ads.GUIB.enabled);
		Do("GamePlayAds.TimeNewAds = 0");
		Frames(1);
		Assert.True(ads.GUIB.enabled);
		Do("GamePlayAds.AdsButton()");
		Frames(1);
		// The ad object appears only on the second frame after the press. The cooldown is then
		// 600, compared in whole units, and the notification is open.
		Assert.False(ads.Test[0].activeSelf);
		Frames(1);
		Assert.True(ads.Test[0].activeSelf);
		Assert.Equal(600f, ads.TimeNewAds, 0);
		Assert.True(notification.animWindowOn);
		Frames(60);
		Do("AdsNotification.AkceptButton()");
		Frames(60);
		Assert.Equal(50, PlayerPrefs.GetInt("Money"));
		Assert.Equal(50, PlayerPrefs.GetInt("TotalEarnings"));
		Assert.Equal(1, PlayerPrefs.GetInt("AdsRun"));

		// With two queued results, closing the notification reopens it and empties the list, and
		// accepting takes Money from 50 to 100.
		AdColonyConFig.instance.DataList.Add(new OnV4VCResultData());
		AdColonyConFig.instance.DataList.Add(new OnV4VCResultData());
		Frames(60);
		Do("AdsNotification.animWindowOff = true");
		Frames(30);
		Assert.True(notification.animWindowOn);
		Assert.Empty(AdColonyConFig.instance.DataList);
		Do("AdsNotification.AkceptButton()");
		Frames(60);
		Assert.Equal(100, PlayerPrefs.GetInt("Money"));
		Assert.False(notification.animWindowOn);
	}

	[Fact]
	public void DeathTakesALifeThenEndsTheRoundAtTheLast()
	{
		// ExtraLife 1 gives two lives. The first death leaves health 1, clears animDeath and keeps
		// the rotations running.
		Level(2, "ExtraLife=1", "RecordGame=5");
		AnimDeathPlayer death = Find<AnimDeathPlayer>();
		Assert.False(death.animStart);
		Do("FrontInterface.PlayButton()");
		Frames(60);
		Do("AnimDeathPlayer.animDeath = true");
		Frames(30);
		Assert.Equal(1, Find<StatisticsManager>().health);
		Assert.False(death.animDeath);
		Assert.True(Find<RotacjaAllinOne>().Rotations.All(r => r.enabled));

		// The last death, with 4 points against a record of 5, stops the wind. It sets the
		// player's speed to -6, stops both rotations, frees the balloon to rise and slows time.
		Do("PlayerPoints.point = 4");
		Do("AnimDeathPlayer.animDeath = true");
		Frames(10);
		Assert.True(Find<WindMenager>().animOff);
		while (Find<WindMenager>().animOff) Frames(1);
		Assert.Equal(0f, Find<Wind>().WindInGame);
		Assert.False(Find<WindMenager>().animOn);
		Frames(20);
		Assert.Equal(2, death.etap);
		Assert.Equal(-6f, Find<PlayerMovement>().SpeedV);
		Assert.False(Find<RotacjaAllinOne>().Rotations[0].enabled || Find<RotacjaAllinOne>().Rotations[1].enabled);
		Assert.Null(Find<Balon>().balon.parent);
		float balloonY = Find<Balon>().balon.position.y;
		Frames(30);
		Assert.True(Find<Balon>().balon.position.y > balloonY);
		Assert.True(Time.timeScale < 1);
		while (Application.loadedLevel == 2 && Find<AnimDeathPlayer>() == death) Frames(1);
		// The wait ends when level 2 is left or rebuilt with a new AnimDeathPlayer. Since 4 does
		// not beat 5, the record stays and Record is 0.
		Assert.Equal(5, PlayerPrefs.GetInt("RecordGame"));
		Assert.Equal(0, PlayerPrefs.GetInt("Record"));
		Frames(1);
		Assert.True(Find<AnimDeathPlayer>().animStart);
		Assert.Equal(2, Find<StatisticsManager>().health);
	}

	[Fact]
	public void ABeatenRecordIsSaved()
	{
		Level(2);
		// Nine points beat the empty record, so RecordGame becomes 9 and Record 1.
		Do("PlayerPoints.point = 9");
		Do("AnimDeathPlayer.animDeath = true");
		AnimDeathPlayer death = Find<AnimDeathPlayer>();
		while (Find<AnimDeathPlayer>() == death) Frames(1);
		Assert.Equal(9, PlayerPrefs.GetInt("RecordGame"));
		Assert.Equal(1, PlayerPrefs.GetInt("Record"));
	}

	[Fact]
	public void CloudsComeFromUpwindDriftAndGoOffScreen()
	{
		Level(2);
		CloudMovement[] calm = EngineHost.Objects.Select(g => g.GetComponent<CloudMovement>()).Where(c => c != null).ToArray();
		Cloud cloud = Find<Cloud>();
		// Clouds present at the start all sit left of EdgeScreenX.x. Wind 2 for 600 frames (10 s)
		// must add 3 to 10 clouds under the object tagged Cloud.
		Assert.All(calm, c => Assert.True(c.transform.position.x < cloud.EdgeScreenX.x));
		Find<Wind>().WindInGame = 2;
		Frames(600);
		CloudMovement[] clouds = EngineHost.Objects.Select(g => g.GetComponent<CloudMovement>()).Where(c => c != null).Except(calm).ToArray();
		Assert.InRange(clouds.Length, 3, 10);
		Assert.All(clouds, c => Assert.Same(GameObject.FindWithTag("Cloud").transform, c.transform.parent));
		CloudMovement newest = clouds.Last();
		float x = newest.transform.position.x;
		// The newest cloud appears near the right edge, above EdgeScreenX.y - 1, and its x falls
		// over the next 30 frames.
		Assert.True(x > cloud.EdgeScreenX.y - 1);
		Frames(30);
		Assert.True(newest.transform.position.x < x);
		GameObject[] before = EngineHost.Objects.ToArray();
		// IdLevel 4 must bring 4 to 17 new clouds in 10 s. IdLevel 0 for 3000 frames (50 s) must
		// see every cloud removed.
		Find<LevelController>().IdLevel = 4;
		Frames(600);
		Assert.InRange(EngineHost.Objects.Except(before).Count(g => g.GetComponent<CloudMovement>() != null), 4, 17);
		Find<LevelController>().IdLevel = 0;
		Frames(3000);
		Assert.Equal("0", Do("count CloudMovement"));
	}

	[Fact]
	public void TimedObjectsWaitWhilePausedSpinsResumeAndGuiScales()
	{
		Boot();
		// The background rect checked below is 10% and 80% of these sizes: 72 = 0.1 × 720, 128 =
		// 0.1 × 1280, 576 = 0.8 × 720 and 1024 = 0.8 × 1280.
		PlayerPrefs.SetFloat("Screen.w", 720);
		PlayerPrefs.SetFloat("Screen.h", 1280);
		EngineHost.LoadLevel(2);
		Frames(700);
		Assert.NotNull(GameObject.Find("Play Hint"));
		Do("FrontInterface.PlayButton()");
		Frames(660);
		Assert.Null(GameObject.Find("Play Hint"));

		RandomSpin spin = Find<RandomSpin>();
		Vector3 velocity = spin.GetComponent<Rigidbody>().angularVelocity;
		// Each spin component lies between 1 and 3 in size. Pause zeroes the velocity, and Resume
		// must restore the exact same vector.
		Assert.All(new[] { velocity.x, velocity.y, velocity.z }, v => Assert.InRange(System.Math.Abs(v), 1f, 3f));
		spin.Pause();
		Assert.Equal(Vector3.zero, spin.GetComponent<Rigidbody>().angularVelocity);
		spin.Resume();
		Assert.Equal(velocity, spin.GetComponent<Rigidbody>().angularVelocity);

		Backgroung background = Find<Backgroung>();
		Assert.Equal(new Rect(72, 128, 576, 1024).ToString(), background.GUI_R[0].ToString());
		Assert.InRange(background.GUI_S[0].fontSize, 39, 40);
		Assert.Equal(new Vector2(20, 10), background.GUI_S[0].contentOffset);
		Assert.False(background.enabled);
		Assert.True(background.GUI_C[0].a <= 0);
	}

	[Fact]
	public void StatisticsManagerTakesOneLifeAndFollowsTheStoredMoney()
	{
		Level(2, "Money=70");
		StatisticsManager stats = Find<StatisticsManager>();
		Assert.Equal(70, stats.money);
		// Money changes in PlayerPrefs after the scene has read 70. The next frame picks up 20,
		// takes one life down to 0 and clears Remove; a further frame takes no more.
		PlayerPrefs.SetInt("Money", 20);
		stats.Remove = true;
		Frames(1);
		Assert.Equal(20, stats.money);
		Assert.Equal(0, stats.health);
		Assert.False(stats.Remove);
		Frames(1);
		Assert.Equal(0, stats.health);
	}
}
