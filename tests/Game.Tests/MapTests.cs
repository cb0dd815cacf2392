/*
 * Plays the game from the title screen to the stage map and checks the map's stage markers, its
 * coins and lives labels, ads, pan position, stage picking, the life clock and the coin shop. Each
 * test starts from a fresh save folder, and some restart the host on that same folder to check
 * what is saved. Tests that depend on the life clock call SigAgo first to backdate the saved clock
 * and then use Until to wait for LifeTimer's next tick. A fresh game starts with five lives.
 */
using System;
using System.IO;
using System.Linq;
using ChartboostSDK;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class MapTests
{
	// A fresh game at the given stage, played from the title to the map.
	static string ToMap(int stage)
	{
		string folder = Play.Fresh();
		// Sets both values so the map opens with this stage as the current and highest unlocked
		// stage.
		Global.LevelUnlock = Global.LevelNow = stage;
		Play.Run("click index play", "wait 4");
		Assert.Equal("map", Application.loadedLevelName);
		return folder;
	}

	static int Lives { get { return int.Parse(Global.GetItems10(ItemsEnum.Life)); } }
	static int Now { get { return (int)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds; } }

	// The saved life clock, signed as LifeTimer checks it.
	static void SigAgo(int seconds)
	{
		// Sig holds the time of the last refill, so subtracting seconds backdates it. "t" must
		// match Sig: for Now - seconds = 100 it is (100 * 2 + 11) * 7 = 1477.
		PlayerPrefs.SetInt("Sig", Now - seconds);
		PlayerPrefs.SetInt("t", ((Now - seconds) * 2 + 11) * 7);
	}

	// Steps until done: LifeTimer ticks once a second, so at most one tick has passed when it first holds.
	static void Until(Func<bool> done)
	{
		// Polls up to 40 times at 0.1 s each, so the condition has at most 4 seconds of game time
		// to become true.
		for (int i = 0; i < 40 && !done(); i++) Play.Run("wait 0.1");
		Assert.True(done());
	}

	static UILabel RetimeShow { get { return Play.Find<topUI>("topUI").transform.Find("retimeShow").GetComponent<UILabel>(); } }

	[Fact]
	public void MapShowsPointsCoinsLivesAndAds()
	{
		Chartboost.calls.Clear();
		Play.Fresh();
		Global.stars["star1"] = "3";
		Global.stars["star2"] = "1";
		Global.AddItemsCount(ItemsEnum.bsc, 1234567);
		Global.LevelUnlock = Global.LevelNow = 9;
		Play.Run("click index play", "wait 4");
		// The unlock node holds one child per saved star plus one more: 3 stars give 4 children.
		Assert.Equal(1 + 3, GameObject.Find("lvDian1/unlock").transform.Cast<Transform>().Count());
		Assert.Equal(1 + 1, GameObject.Find("lvDian2/unlock").transform.Cast<Transform>().Count());
		Assert.True(Play.Find<lvDian>("lvDian9").now.activeSelf);
		lvDian locked = Play.Find<lvDian>("lvDian10");
		Assert.True(locked.locked.activeSelf && !locked.now.activeSelf && !locked.GetComponent<tk2dButton>().enabled);
		topUI top = Play.Find<topUI>("topUI");
		Assert.Equal("1,234,567", top.conisTxt.text);
		Global.AddItemsCount(ItemsEnum.Life, -2);
		Play.Run("wait 1");
		// Five starting lives minus two leaves 3, and the label shows that after the next tick.
		Assert.Equal("3", top.campTxt.text);
		Assert.True(BannerView.shown);
		Assert.Contains("showInterstitial Default", Chartboost.calls);
	}

	[Fact]
	public void MapKeepsItsPanAndShowsNoAdsBeforeStageFive()
	{
		Chartboost.calls.Clear();
		string folder = ToMap(3);
		Assert.False(BannerView.shown);
		Assert.DoesNotContain("showInterstitial Default", Chartboost.calls);
		// Moves the map's pan by hand. After a restart on the same folder, the map must open at
		// this position and not at its default.
		Play.Find<maps>("tk2dCamera").pan.localPosition = new Vector3(0, -420, 0);
		Play.Run("wait 1");
		Player.Start(folder);
		Play.Run("load map", "wait 1");
		Assert.Equal(-420, Play.Find<maps>("tk2dCamera").pan.localPosition.y);
	}

	[Fact]
	public void PickingAStageOpensItsArmyOrWaitsForALife()
	{
		ToMap(5);
		// A locked stage's button is disabled.
		Assert.Equal("lvDian6 is disabled: not pressed", Play.Run("click lvDian6 Onclick").Trim());
		Play.Run("click lvDian3", "wait 1");
		Assert.Equal(3, Global.LevelNow);
		Assert.Equal(3, Play.Find<ChooseArmyTit>("ChooseArmyTit").stageID);

		ToMap(5);
		Global.AddItemsCount(ItemsEnum.Life, -5);
		// With no lives left and the clock 100 s old, the next life is due in 1800 - 100 = 1700 s,
		// which is 28:20, so the no-lives dialog starts with "28:".
		SigAgo(100);
		Play.Run("wait 1", "click lvDian3 Onclick", "wait 1");
		NomoreCampsTit noLives = Play.Find<NomoreCampsTit>("NomoreCampsTit");
		Assert.StartsWith("28:", noLives.tm.text);
		Assert.Equal(RetimeShow.text, noLives.tm.text);
		// Backdating past a full period of 1800 s refills one life. That closes the no-lives
		// dialog and does not open the army screen.
		SigAgo(1801);
		Play.Run("wait 1.5");
		Assert.Equal(1, Lives);
		Assert.Null(Play.Find<NomoreCampsTit>("NomoreCampsTit"));
		Assert.Null(Play.Find<ChooseArmyTit>("ChooseArmyTit"));
	}

	[Fact]
	public void LivesRefillFromTheSavedClockAndPauseSchedulesTheNotice()
	{
		string folder = ToMap(5);
		Global.AddItemsCount(ItemsEnum.Life, -3);
		// 4200 s is two full periods plus 600 s, so the restart adds two lives to the remaining 2
		// and leaves 1800 - 600 = 1200 s, which is 20:00, on the label.
		SigAgo(2 * 1800 + 600);
		// The saved clock counts across a restart.
		Player.Start(folder);
		Global.LevelUnlock = Global.LevelNow = 5;
		Play.Run("load map");
		Until(() => Lives != 2);
		Assert.Equal(4, Lives);
		Until(() => RetimeShow.text.Length > 0 && RetimeShow.text != "00:00");
		// Allows 19:59 in case one tick passed before the label was read.
		Assert.Contains(RetimeShow.text, new[] { "20:00", "19:59" });
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		// Pausing prints the notice schedule to the console, so the console is redirected into a
		// buffer. The finally block restores the console even if the pause throws.
		Console.SetOut(log);
		try { Play.Run("pause"); }
		finally { Console.SetOut(console); }
		Assert.Contains("NotificationMessage leftfull at ", log.ToString());
	}

	[Fact]
	public void LifeClockStopsAtFiveRestartsOnABadSignatureAndPunishesASetBackClock()
	{
		ToMap(5);
		Global.AddItemsCount(ItemsEnum.Life, -1);
		// Ten periods would add far more than one life, but the count stops at five and Sig is
		// reset to the current time.
		SigAgo(10 * 1800);
		Until(() => Lives != 4);
		Assert.Equal(5, Lives);
		Assert.InRange(PlayerPrefs.GetInt("Sig"), Now - 5, Now + 1);

		Global.AddItemsCount(ItemsEnum.Life, -1);
		SigAgo(1000);
		// A "t" that does not match Sig makes LifeTimer rewrite the signature and restart the
		// clock from now, without adding the 1000 s of lives.
		PlayerPrefs.SetInt("t", 1);
		Until(() => PlayerPrefs.GetInt("t") != 1);
		Assert.InRange(PlayerPrefs.GetInt("Sig"), Now - 5, Now + 1);
		Assert.Equal(4, Lives);

		Global.AddItemsCount(ItemsEnum.Life, 1);
		// Sig in the future means the device clock was set back. The count then drops from 5 to 2.
		SigAgo(-4000);
		Until(() => Lives != 5);
		Assert.Equal(2, Lives);
		// Once: the count restarts from now.
		Play.Run("wait 3");
		Assert.Equal(2, Lives);
		Assert.InRange(PlayerPrefs.GetInt("Sig"), Now - 5, Now + 1);
	}

	[Fact]
	public void ShopShowsStorePricesAndAnUnpaidPurchaseFails()
	{
		ToMap(5);
		Play.Run("click topUI buyCoins", "wait 0.5");
		shop s = Play.Find<shop>("shop");
		Assert.Equal(new[] { "6.00", "12.00", "50.00", "198.00" }, new[] { s.it1, s.it2, s.it3, s.it4 }.Select(r => r.MoneyLabel.text));
		Play.Run("click it2 doBuyBrige");
		Assert.Equal("Loading", s.tipsLable.text);
		Play.Run("wait 0.03");
		Assert.Equal("Error!", s.tipsLable.text);
		Assert.Equal("0", Global.GetItems10(ItemsEnum.bsc));
		Play.Run("wait 4.5");
		Assert.Null(Play.Find<shop>("shop"));
		Assert.False(Global.isUI);
	}

	[Fact]
	public void PaidPurchasesCreditAndOnlyLivesEndAds()
	{
		ToMap(5);
		// Store.paid makes purchases succeed. The finally block resets it so later tests see
		// unpaid purchases again.
		Store.paid = true;
		try
		{
			Play.Run("click topUI buyCoins", "wait 0.5", "click it1 doBuyBrige", "wait 5");
			Assert.Equal("20000", Global.GetItems10(ItemsEnum.bsc));
			// Buying coins leaves the banner on.
			Assert.True(Global.isShowBan);
			Play.Run("click topUI buyCamps", "wait 0.5", "click it3 doBuyBrige", "wait 0.03");
		}
		finally { Store.paid = false; }
		Assert.Equal("ThankYou", Play.Find<shop>("shop").tipsLable.text);
		Assert.Equal(25, Lives);
		// Only the lives purchase, which brings lives to 25, turns the banner off.
		Assert.False(Global.isShowBan);
	}
}
