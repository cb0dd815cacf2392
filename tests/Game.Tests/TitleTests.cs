/*
 * Checks the title screen, the fade through the loading scene, the options panel, quitting and
 * analytics for app pause and resume, the unlock notices shown while loading, and the cooldown on
 * unit sounds. Each test starts from a fresh save folder through Play. Some tests restart on the
 * same folder to check that settings and unlocks were saved. The recorded call lists for
 * analytics, ads and Android dialogs are not cleared between tests, so tests read either the last
 * entry or a count compared with an earlier one.
 */
using System;
using System.Linq;
using ChartboostSDK;
using UMGameAnalyticsLibForAndroid;
using UnityEngine;
using Xunit;

public class TitleTests
{
	/// <summary>
	/// Counts every onResume call recorded so far. Because the list grows across tests, callers
	/// compare this count before and after a step.
	/// </summary>
	static int Resumes { get { return Umeng.Analytics.calls.Count(c => c.StartsWith("onResume")); } }

	[Fact]
	public void TitleStartsWithLogoMusicAndAnalytics()
	{
		int resumes = Resumes;
		Play.Fresh();
		Assert.Equal("logo", Play.Find<index>("index").thelogo.spriteName);
		AudioSource music = Play.Find<AudioSource>("AudioSource");
		Assert.Same(music.GetComponent<AudioSourceScript>().map_music, music.clip);
		Assert.True(music.isPlaying && music.loop);
		// Starting the title screen caches the more-apps page as its latest ad call.
		Assert.Equal("cacheMoreApps Default", Chartboost.calls.Last());
		// Back to the title in Chinese: the kept objects are not made again, analytics resumed once.
		Localization.language = SystemLanguage.Chinese.ToString();
		Play.Run("load index");
		Assert.Equal("logoCN", Play.Find<index>("index").thelogo.spriteName);
		Assert.Single(UnityEngine.Object.FindObjectsOfType(typeof(LifeTimer)));
		Assert.Single(UnityEngine.Object.FindObjectsOfType(typeof(UmengManager)));
		Assert.Equal(resumes + 1, Resumes);
	}

	[Fact]
	public void PlayFadesToLoadingWithATipThenTheMap()
	{
		Play.Fresh();
		Global.LevelNow = 2;
		Play.Run("click index play", "wait 0.2");
		UIWidget cot = Play.Find<loading>("loading(Clone)").cot;
		// 0.2 s into the fade the loading overlay is partly visible, neither clear nor opaque.
		Assert.InRange(cot.alpha, 0.01f, 0.5f);
		// Steps single frames, up to 60, until the title scene is left, so the loading scene can
		// be checked before the map replaces it.
		for (int i = 0; i < 60 && Application.loadedLevelName == "index"; i++) Engine.Step(Engine.FrameTime);
		Assert.Equal("loading", Application.loadedLevelName);
		Assert.StartsWith("tip", Play.Find<loadingSense>("loadingSense").ttxt.text);
		Play.Run("wait 0.1");
		Assert.Equal("map", Application.loadedLevelName);
		// The very first play goes straight to the battle.
		Global.LevelNow = 1;
		Play.Run("load index", "click index play");
		Assert.Equal("gameSense", loading.nextSense);
	}

	[Fact]
	public void OptionsSwitchMusicAndSoundAndKeepThem()
	{
		string folder = Play.Fresh();
		UICamera title = Play.Find<UICamera>("indexcam");
		Play.Run("click index doOpt", "wait 0.5", "click OptUI(Clone) MusicBtn");
		int clicks = NGUITools.playCount;
		// Sound is already off at this point. Neither of these clicks may play a click sound, so
		// the play count stays the same.
		Play.Run("click OptUI(Clone) SoundBtn", "click OptUI(Clone) restgmae");
		Assert.Equal(clicks, NGUITools.playCount);
		OptUI opt = Play.Find<OptUI>("OptUI(Clone)");
		// While the options panel is open, the title camera is disabled so clicks do not reach the
		// title screen.
		Assert.False(Global.MusicEff || Global.SoundEff || title.enabled);
		Assert.NotEqual(Color.white, opt.musicb.color);
		Assert.NotEqual(Color.white, opt.soundb.color);
		// The reset button only opens the Android yes/no dialog, with these keys for title, text
		// and buttons.
		Assert.Equal("reset|resetTxt|YES|NO", EtceteraAndroid.calls.Last());
		Play.Run("click OptUI(Clone) closeTit", "wait 0.5");
		Assert.Null(GameObject.Find("OptUI(Clone)"));
		// Closing the panel enables the title camera again.
		Assert.True(title.enabled);
		Player.Start(folder);
		// Both switches were saved off, so after the restart no music plays.
		Assert.False(Global.MusicEff || Global.SoundEff || Play.Find<AudioSource>("AudioSource").isPlaying);
		Play.Run("click index doOpt", "click OptUI(Clone) MusicBtn");
		Assert.True(Global.MusicEff && Play.Find<AudioSource>("AudioSource").isPlaying && Play.Find<AudioSource>("AudioSource").loop);
		Assert.Equal(Color.white, Play.Find<OptUI>("OptUI(Clone)").musicb.color);
		// Music can be turned back on, but no click plays while sound is still off. Turning sound
		// on then plays exactly one click.
		Assert.Equal(0, NGUITools.playCount);
		Play.Run("click OptUI(Clone) SoundBtn");
		Assert.Equal(1, NGUITools.playCount);
	}

	[Fact]
	public void EscapeAsksToQuitAndAppLifeReachesAnalytics()
	{
		Play.Fresh();
		Play.Run("key escape");
		Assert.Equal("endgame|areyousureQuit|OK|NO", EtceteraAndroid.calls.Last());
		// The engine's resume at start reports a resume.
		Play.Run("resume", "pause", "resume", "quit");
		// Only the last four analytics calls are compared, because the list also holds calls from
		// earlier tests.
		Assert.Equal(new[] { "onResume ,", "onPause ", "onResume ,", "onKillProcess " }, Umeng.Analytics.calls.Skip(Umeng.Analytics.calls.Count - 4));
		UMGameAnalyticsTool.Init(new AndroidJavaClass("UMGameAgent"));
		Assert.Equal("UMGameAgent.setWrapper(Unity, 1.4)", AndroidJavaClass.calls.Last());
		// Passing a string where an AndroidJavaClass is expected is rejected with a cast error.
		Assert.Throws<InvalidCastException>(() => UMGameAnalyticsTool.Init("UMGameAgent"));
	}

	[Fact]
	public void LoadingShowsUnlocksSavesThemAndGoesOn()
	{
		string folder = Play.Fresh();
		Global.LevelUnlock = Global.LevelNow = 2;
		// Reaching stage 2 unlocks the Archers. The unlock notice appears during loading, and the
		// map loads only after the notice is closed.
		Play.Run("click index play", "wait 1.2");
		UnlockArmyTit army = Play.Find<UnlockArmyTit>("UnlockArmyTit");
		Assert.Equal("Archers", army.chacterName.text);
		// The notice shows the unit's first-level attack from the attack table.
		Assert.Equal(AttackValues.getData(Chacter.Archers, 0).x.ToString(), army.atktxt.text);
		Assert.False(army.criico.gameObject.activeSelf);
		Play.Run("click UnlockArmyTit close", "wait 0.5");
		Assert.Equal("map", Application.loadedLevelName);
		// Stage 4 unlocks the first item, so the next load shows an item notice instead.
		Global.LevelUnlock = 4;
		Play.Run("load index", "click index play", "wait 1.2");
		Assert.Equal("ItemsGodsFinger", Play.Find<UnlockItemsTit>("UnlockItemsTit").chacterName.text);
		Play.Run("click UnlockItemsTit close", "wait 0.5");
		Assert.Equal("map", Application.loadedLevelName);
		Player.Start(folder);
		// After the restart, the Archers unlock, item level 0 and a stock of five of the item were
		// all read back from the save.
		Assert.Equal(-1, Global.checkUnlock(Chacter.Archers));
		Assert.Equal(0, Global.getItemsNowLv(ItemsEnum.ItemsGodsFinger));
		Assert.Equal("5", Global.GetItems10(ItemsEnum.ItemsGodsFinger));
	}

	[Fact]
	public void UnitSoundsPlayOncePerCooldown()
	{
		Play.Fresh();
		AudioSourceScript a = AudioSourceScript.Audiolib;
		a.playOutSounds(Chacter.Peasants);
		// A second call right away falls within the cooldown and plays nothing, so only one sound
		// is counted.
		a.playOutSounds(Chacter.Peasants);
		Assert.Equal(1, NGUITools.playCount);
		Assert.Contains(NGUITools.lastPlayed, a.PeasantsOutSd);
		Play.Run("wait 0.1");
		// After 0.1 s the cooldown has passed. These four calls add one play each, bringing the
		// total from 1 to 5.
		a.playOutSounds(Chacter.Peasants);
		a.playHitSounds(Chacter.Archers);
		Assert.Contains(NGUITools.lastPlayed, a.ArchersHitSd);
		a.playBehitSounds(Chacter.Wizards);
		Assert.Contains(NGUITools.lastPlayed, a.WizardsbeHitSd);
		a.playDeathSounds(Chacter.ENL);
		// The ENL death sound is always its first clip.
		Assert.Same(a.ENLDeathSd[0], NGUITools.lastPlayed);
		Assert.Equal(5, NGUITools.playCount);
		// With sound off, none plays.
		Global.SoundEff = false;
		Play.Run("wait 0.1");
		a.playOutSounds(Chacter.Peasants);
		Assert.Equal(5, NGUITools.playCount);
	}
}
