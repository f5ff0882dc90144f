/*
 * Steps the start-up scene (level 0) and the account scene (level 1) frame by frame. The tests
 * check the ad countdown, the single ad configuration object, the load animation, the language
 * choice, account creation, login, the message box and music through PlayerPrefs,
 * Application.loadedLevel and the scripts' public fields. EngineHost.LoadLevel rebuilds the scene
 * at once but runs no Start or Update, so tests step a frame after a load before reading state.
 * Each frame is 1/60 s of game time at timeScale 1, so 60 frames make one second.
 */
using UnityEngine;
using Xunit;
using static Play;

public class AccountSceneTests
{
	[Fact]
	public void StartUpAdPlaysInItsLastTenSecondsThenLoadsTheAccountScene()
	{
		Boot();
		// At 1/60 s a frame, 239 frames come to about 3.98 s.
		Frames(239);
		StartsAds ads = Find<StartsAds>();
		Assert.Equal("Skip: 11s", ads.SkipText.text);
		Assert.Equal(300f, PlayerPrefs.GetFloat("TimeNewAds"));
		while (!AdColonyConFig.instance.Finish) Frames(1);
		// Stepping one frame at a time means TimeSkip is read on the very frame Finish turns true.
		Assert.InRange(ads.TimeSkip, 9.9f, 10f);
		// Finish alone does not change scene: level 0 is still loaded, and only the next frame
		// shows the loading screen and loads level 1.
		Assert.Equal(0, Application.loadedLevel);
		Frames(1);
		Assert.True(ads.Loading.activeSelf);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("AdsRun"));
		Assert.Single(AdColonyConFig.instance.DataList);
		Assert.Equal("1", Do("count AdColonyConFig"));
	}

	[Fact]
	public void StartUpAdLoadsOnTheCountWhenNoVideoCanBeShown()
	{
		Boot();
		// With isAds off, only the countdown moves the scene. After 898 frames (about 14.97 s)
		// level 0 remains; two more frames, 900 in all or 15 s, bring level 1 with Finish still
		// false.
		AdColonyConFig.instance.isAds = false;
		Frames(898);
		Assert.Equal(0, Application.loadedLevel);
		Assert.False(Find<StartsAds>().Loading.activeSelf);
		Frames(2);
		Assert.Equal(1, Application.loadedLevel);
		Assert.False(AdColonyConFig.instance.Finish);
	}

	[Fact]
	public void ASecondAdColonySettingsMakesNoSecondMain()
	{
		Boot();
		GameObject main = GameObject.Find("Main");
		new GameObject("Settings").AddComponent<AdColonySettings>();
		// Each EngineHost.LoadLevel ends the frame at once, so level 1 is built and torn down
		// again before any Update runs. Only one AdColonyConFig and the same Main object may
		// remain afterwards.
		EngineHost.LoadLevel(1);
		EngineHost.LoadLevel(0);
		Frames(1);
		Assert.Equal("1", Do("count AdColonyConFig"));
		Assert.Same(main, GameObject.Find("Main"));
	}

	[Fact]
	public void LoadAnimationRunsEveryWindowOnceThenHandsOver()
	{
		Boot("LanguageChoice=1");
		EngineHost.LoadLevel(1);
		AccountMyHero hero = Find<AccountMyHero>();
		bool heroOpened = false, iconShown = false, blocked = false;
		// Capped at 100 frames so that an animation that never removes itself fails the asserts
		// instead of hanging. The flags use |= because each state may last only a few frames.
		for (int i = 0; i < 100 && Find<LoadAnimationAccount>() != null; i++)
		{
			Frames(1);
			heroOpened |= hero.etap_AnimWindowOn == 2;
			iconShown |= Find<BackIcon>().GUIG[0].color.a >= 1;
			blocked |= Find<BlockClick>().GUITra[0].gameObject.activeSelf;
		}
		Assert.True(heroOpened && iconShown && blocked);
		Assert.Null(Find<LoadAnimationAccount>());
		Assert.Equal(1f, Time.timeScale);
		Assert.Null(GameObject.Find("Cover"));
		Frames(1);
		Assert.True(Find<AccountChoice>().animWindowOn);
		Assert.False(Find<AccountGUIMenager>().start);
		Assert.False(hero.animWindowOn || Find<AccountMyProfile>().animWindowOn || Find<LanguageChoice>().animWindowOn);
	}

	[Fact]
	public void LanguageIsSelectedByOneClickAndConfirmedByASecond()
	{
		Level(1);
		LanguageChoice language = Find<LanguageChoice>();
		Assert.True(language.animWindowOn);
		Assert.Equal("Choose a language", language.GUITra[1].GetComponent<UnityEngine.UI.Text>().text);
		Do("LanguageChoice.LanguageButton(1)");
		Frames(1);
		// One click only selects: LanguageChoice stays 0 and the confirmation prompt appears,
		// already in the picked language.
		Assert.Equal(0, PlayerPrefs.GetInt("LanguageChoice"));
		Assert.True(language.GUITra[2].gameObject.activeSelf);
		Assert.Equal("Dotknij ponownie, aby potwierdzić", language.GUITra[2].GetComponent<UnityEngine.UI.Text>().text);
		Do("LanguageChoice.LanguageButton(1)");
		Frames(60);
		Assert.Equal(1, PlayerPrefs.GetInt("Language"));
		Assert.Equal(1, PlayerPrefs.GetInt("LanguageChoice"));
		Assert.False(language.animWindowOn);
		Assert.Equal("Konto", Do("TlanslationAccount.TlanslationTextUI[2].UIText.text"));
		Assert.True(Find<AccountChoice>().animWindowOn);
	}

	[Fact]
	public void NewAccountIsCreatedOnlyWithAName()
	{
		Level(1, "LanguageChoice=1");
		Do("AccountChoice.ChoiceButton()");
		Frames(60);
		AccountMyHero hero = Find<AccountMyHero>();
		Assert.True(hero.animWindowOn);
		Assert.False(Find<AccountChoice>().animWindowOn);
		Assert.Equal(1f, Find<BackIcon>().GUIG[0].color.a);
		// The create button stays disabled until the name field has text, and turns on one frame
		// after typing.
		Assert.False(hero.GUIB[0].enabled);
		Do("AccountMyHero.GUIIF[0].text = Ala");
		Frames(1);
		Assert.True(hero.GUIB[0].enabled);
		Do("AccountMyHero.CreateButton()");
		Frames(1);
		Assert.Equal("Ala", PlayerPrefs.GetString("HeroName"));
		Assert.Equal("guest", PlayerPrefs.GetString("UserName"));
		Assert.Equal(1, PlayerPrefs.GetInt("HaveAccount"));
		Assert.Equal(1, PlayerPrefs.GetInt("NoLoad"));
		Frames(100);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void BackOrEscapeLeavesHeroCreationForTheAccountChoice()
	{
		foreach (string back in new[] { "key Escape", "BackIcon.BackButton()" })
		{
			Level(1, "LanguageChoice=1");
			Do("AccountChoice.ChoiceButton()");
			Frames(60);
			Do(back);
			Frames(60);
			Assert.False(Find<AccountMyHero>().animWindowOn);
			Assert.True(Find<AccountChoice>().animWindowOn);
			Assert.Equal(0f, Find<BackIcon>().GUIG[0].color.a);
			Assert.False(Find<BackIcon>().GUITra[0].gameObject.activeSelf);
		}
	}

	[Fact]
	public void ReturningAccountShowsItsProfileAndLogsInOrOut()
	{
		Boot("LanguageChoice=1", "HaveAccount=1", "NewLoad=1");
		PlayerPrefs.SetString("HeroName", "Ala");
		PlayerPrefs.SetString("UserName", "guest");
		EngineHost.LoadLevel(1);
		Frames(100);
		AccountMyProfile profile = Find<AccountMyProfile>();
		Assert.True(profile.animWindowOn);
		Assert.Equal("Ala", profile.GUIT[0].text);
		Assert.Equal("@guest", profile.GUIT[1].text);
		Do("AccountMyProfile.LogOutButton()");
		Frames(60);
		Assert.Equal(0, PlayerPrefs.GetInt("HaveAccount"));
		Assert.Equal(0, PlayerPrefs.GetInt("NewLoad"));
		Assert.True(Find<AccountChoice>().animWindowOn);

		// With HaveAccount restored, the profile opens again, and logging in reaches level 2
		// within 100 frames.
		PlayerPrefs.SetInt("HaveAccount", 1);
		EngineHost.LoadLevel(1);
		Frames(100);
		Do("AccountMyProfile.LoginButton()");
		Frames(100);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void MessageBoxClosesOnlyOnLeftOrRight()
	{
		Level(1, "LanguageChoice=1");
		Messeng messeng = Find<Messeng>();
		messeng.TitleGreen = "Done";
		messeng.ButtonRight = "OK";
		messeng.animWindowOn = true;
		Frames(30);
		Assert.Equal("Done", messeng.GUIT[0].text);
		Assert.Equal("OK", messeng.GUIT[4].text);
		// Up must leave the box open; Right closes it, hides its root object and leaves "Right" in
		// Return.
		Do("Messeng.MessengButton(Up)");
		Frames(30);
		Assert.True(messeng.animWindowOn);
		Do("Messeng.MessengButton(Right)");
		Frames(30);
		Assert.Equal("Right", messeng.Return);
		Assert.False(messeng.animWindowOn);
		Assert.False(messeng.GUITra[0].gameObject.activeSelf);
	}

	[Fact]
	public void MusicResumesInTheNextSceneAndStartsMutedWhenSwitchedOff()
	{
		Boot();
		// 120 frames at 1/60 s make 2 s, hence the stored TimeMusic between 1.9 and 2.1.
		Frames(120);
		AudioSource source = Find<AudioControl>().audioSource;
		int id = PlayerPrefs.GetInt("IdMusic");
		Assert.Same(Scenes.Music[id], source.clip);
		Assert.Equal(1, PlayerPrefs.GetInt("LoadLastMusic"));
		float time = PlayerPrefs.GetFloat("TimeMusic");
		Assert.InRange(time, 1.9f, 2.1f);
		EngineHost.LoadLevel(1);
		Frames(1);
		source = Find<AudioControl>().audioSource;
		Assert.Same(Scenes.Music[id], source.clip);
		// After the reload and one frame (about 0.017 s), the same clip carries on from the stored
		// time, within 0.05 s.
		Assert.InRange(source.time, time, time + 0.05f);
		Assert.Equal(1f, AudioListener.volume);

		// Setting Valume_Mucis to 1 must make the next scene start with listener volume 0 and the
		// music control paused.
		PlayerPrefs.SetInt("Valume_Mucis", 1);
		EngineHost.LoadLevel(1);
		Frames(1);
		Assert.Equal(0f, AudioListener.volume);
		Assert.True(Find<AudioControl>().pause);
	}

	[Fact]
	public void TranslationRowsFollowTheChosenLanguage()
	{
		Level(1, "LanguageChoice=1");
		Assert.Equal("SELECTED", TlanslationGame.T("WYBRANO", 102));
		PlayerPrefs.SetInt("Language", 1);
		Assert.Equal("BRAK FUNDUSZY", TlanslationGame.T("BRAK FUNDUSZY", 104));
		Assert.Equal("", TlanslationGame.T("", 50));
	}
}
