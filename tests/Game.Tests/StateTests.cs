using System;
using UnityEngine;
using Xunit;

public class StateTests
{
	[Fact]
	public void NewGameStartsAtStageOneWithTheFirstUnits()
	{
		Play.Fresh();
		Assert.Equal(1, Global.LevelUnlock);
		Assert.Equal("5", Global.GetItems10(ItemsEnum.Life));
		Assert.True(Global.MusicEff && Global.SoundEff && Global.isShowBan);
		Assert.Equal(2, Global.checkUnlock(Chacter.Archers));
		Assert.Equal(41, Global.checkUnlock(Chacter.RoyalKnights));
		Assert.Equal(-1, Global.checkUnlock(Chacter.Pikemen));
		Assert.Equal(-1, Global.getItemsNowLv(ItemsEnum.ItemsBoulder));
		Assert.Equal((int)AttackValues.getData(Chacter.Coins, 0).x, Global.Coinsper);
	}

	// What the game saves (counts at once, the rest as its screens save them) is back after a restart.
	[Fact]
	public void SavedGameSurvivesARestart()
	{
		string folder = Play.Fresh();
		string s = IndexGreatUUID.jiamistr;
		Global.AddItemsCount(ItemsEnum.bsc, 1500);
		Global.AddItemsCount(ItemsEnum.Life, -2);
		Global.CharactersSlot["Swordsmen"] = "3,1,0,0,0,2";
		Global.CharactersSlot["Items"] = "0,-1,2,-1,-1";
		ES2.Save(Global.CharactersSlot, "Global.png?tag=CharactersSlot" + s);
		Global.stars["star1"] = "3";
		ES2.Save(Global.stars, "Global.png?tag=stars" + s);
		ES2.Save(7, "Global.png?tag=LevelUnlock" + s);
		Play.Run("click index doOpt", "click OptUI(Clone) MusicBtn", "click OptUI(Clone) SoundBtn");
		Player.Start(folder);
		Assert.Equal("1500", Global.GetItems10(ItemsEnum.bsc));
		Assert.Equal("3", Global.GetItems10(ItemsEnum.Life));
		Assert.Equal("3,1,0,0,0,2", Global.CharactersSlot["Swordsmen"]);
		Assert.Equal(2, Global.getItemsNowLv(ItemsEnum.ItemsHeartOfAngel));
		Assert.Equal("3", Global.stars["star1"]);
		Assert.Equal(7, Global.LevelUnlock);
		Assert.Equal(7, Global.LevelNow);
		Assert.False(Global.MusicEff || Global.SoundEff);
	}

	// Every table clamps a level past its end to its last and one below 0 to its first, and tells its level count.
	[Fact]
	public void TablesClampLevels()
	{
		Play.Fresh();
		Func<Chacter, int, Vector3>[] tables = { AttackValues.getData, DefenseValues.getData, HPValues.getData, SpeedValues.getData, gailvValues.getData, CRIValues.getData };
		foreach (Func<Chacter, int, Vector3> get in tables)
			foreach (Chacter c in Enum.GetValues(typeof(Chacter)))
			{
				Vector3 first = get(c, 0);
				if (first.z == 0) continue;
				Assert.Equal(first, get(c, -3));
				Assert.Equal(get(c, (int)first.z - 1), get(c, 99));
			}
		Assert.Equal(new Vector3(33, 100, 2), gailvValues.getData(Chacter.Peasants, -1));
		foreach (ItemsEnum i in new[] { ItemsEnum.ItemsGodsFinger, ItemsEnum.ItemsBugle, ItemsEnum.ItemsHeartOfAngel, ItemsEnum.ItemsSpartansouls, ItemsEnum.ItemsBoulder })
		{
			ItemClass first = ItemsValues.getData(i, 0);
			Assert.Same(first, ItemsValues.getData(i, -1));
			Assert.Same(ItemsValues.getData(i, first.MAXLV - 1), ItemsValues.getData(i, 99));
		}
	}
}
