/*
 * Opens the upgrade scene and checks its three tabs and cards, paying for upgrades of units, camps
 * and items, and the dialogs shown at the top level or when coins run short. Upgrades are saved as
 * comma-separated level strings in CharactersSlot. SavedSlots reads them back from the ES2 file,
 * so the tests can check the saved copy and not only memory. In those strings, positions 0 to 4
 * count levels for ATK, DEF, HP, SPD and CRI.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class UpgradeTests
{
	static Dictionary<string, string> SavedSlots()
	{
		// Loads the CharactersSlot dictionary stored under this key in the ES2 save file.
		return ES2.Load<Dictionary<string, string>>("Global.png?tag=CharactersSlot" + IndexGreatUUID.jiamistr);
	}

	/// <summary>
	/// The most recent analytics call, which records each purchase.
	/// </summary>
	static string LastCall() { return Umeng.Analytics.calls[Umeng.Analytics.calls.Count - 1]; }

	[Fact]
	public void UpgradeScreenShowsTabsAndCards()
	{
		Play.Fresh();
		Global.LevelUnlock = 5;
		Play.Run("load map", "click topUI goUpdgrade", "wait 3");
		Assert.Equal("upgrade", Application.loadedLevelName);
		upgradeMain main = Play.Find<upgradeMain>("upgradeMain");
		Assert.True(main.armyContainer.activeSelf && main.armyBtn.selectedbg.activeSelf);
		Assert.False(main.campContainer.activeSelf || main.itemContainer.activeSelf);

		ArmyItems peasants = Play.Find<ArmyItems>("Peasants");
		Assert.Equal("3", peasants.ATKvalue.text);
		// At level 0 the ATK bar shows its background and none of its level segments.
		Assert.True(peasants.ATKlevelContainer.bg[8].activeSelf);
		Assert.False(peasants.ATKlevelContainer.tiao[0].activeSelf);
		// The odds bar's width is the chance scaled so that 40 fills 100.
		Assert.Equal((int)(gailvValues.getData(Chacter.Peasants, 0).x / 40f * 100), peasants.OddsTiao.width);
		ArmyItems locked = Play.Find<ArmyItems>("SergeantSwordsmen");
		// SergeantSwordsmen unlocks at stage 6, past the unlocked stage 5, so it shows a lock.
		Assert.Equal("unlockat Stage 6", locked.lockatTxt.text);
		Assert.Equal("lock", locked.ico.spriteName);

		Play.Run("click campBtn OnClick");
		Assert.True(main.campContainer.activeSelf && main.campBtn.selectedbg.activeSelf && main.armyBtn.bg.activeSelf);
		Assert.False(main.armyContainer.activeSelf || main.itemContainer.activeSelf);
		Assert.Equal("250", Play.Find<CampItems>("Camp").ATKvalue.text);

		Play.Run("click upgradeMain back", "wait 3");
		Assert.Equal("map", Application.loadedLevelName);
	}

	[Fact]
	public void UpgradingAUnitPaysAndSavesTheLevel()
	{
		Play.Fresh();
		Global.AddItemsCount(ItemsEnum.bsc, 3000);
		Play.Run("load upgrade", "wait 1", "click Peasants/unlockcontent/ATKAddBtn");
		UpgradeArmyTit tit = Play.Find<UpgradeArmyTit>("UpgradeArmyTit");
		// The dialog shows ATK 3 going to 5 at a cost of 50 coins.
		Assert.Equal(new[] { "3", "5", "50" }, new[] { tit.dataNow.text, tit.dataAfter.text, tit.useCoins.text });

		// Clicking confirm twice charges only once: 3000 - 50 = 2950. The first click closes the
		// dialog, so the second does nothing.
		Play.Run("click UpgradeArmyTit doUpgrade", "click UpgradeArmyTit doUpgrade", "wait 1");
		Assert.Equal("2950", Global.GetItems10(ItemsEnum.bsc));
		// Only position 0, ATK, is raised to level 1.
		Assert.Equal("1,0,0,0,0,0", SavedSlots()["Peasants"]);
		ArmyItems peasants = Play.Find<ArmyItems>("Peasants");
		Assert.Equal("5", peasants.ATKvalue.text);
		Assert.True(peasants.ATKlevelContainer.tiao[0].activeSelf);
		Assert.Null(GameObject.Find("UpgradeArmyTit"));
		// The purchase is reported to analytics as the new level and the price.
		Assert.Equal("Buy UP,1,50", LastCall());
	}

	[Fact]
	public void EachUpgradeRaisesItsOwnLevel()
	{
		Play.Fresh();
		Global.AddItemsCount(ItemsEnum.bsc, 100000);
		Global.CharactersSlot["Warlock"] = "0,0,0,0,0,0";
		Play.Run("load upgrade", "wait 1");
		// Raising DEF, HP, SPD and CRI once each gives positions 1 to 4 a level of 1 and leaves
		// ATK at 0.
		foreach (string stat in new[] { "DEF", "HP", "SPD", "CRI" }) Play.Run("click Swordsmen doUpgrade" + stat, "click UpgradeArmyTit doUpgrade", "wait 1");
		Play.Run("click Warlock doUpgradeATK");
		// The Warlock's ATK dialog is titled with the heal text instead.
		Assert.Equal("HealTxt", Play.Find<UpgradeArmyTit>("UpgradeArmyTit").titTxt.text);
		Play.Run("click UpgradeArmyTit doUpgrade", "wait 1", "click campBtn OnClick");
		// A camp's single upgrade button raises position 2 for Camp but position 0 for Coins.
		foreach (string camp in new[] { "Camp", "Coins" }) Play.Run("click " + camp + " doUpgrade", "click UpgradeArmyTit doUpgrade", "wait 1");
		Dictionary<string, string> saved = SavedSlots();
		Assert.Equal("0,1,1,1,1,0", saved["Swordsmen"]);
		Assert.Equal("1,0,0,0,0,0", saved["Warlock"]);
		Assert.Equal("0,0,1,0,0,0", saved["Camp"]);
		Assert.Equal("1,0,0,0,0,0", saved["Coins"]);
		Assert.Equal(Global.Coinsper.ToString(), Play.Find<CampItems>("Coins").ATKvalue.text);
	}

	[Fact]
	public void TopLevelHidesTheButtonAndShortCoinsOpenTheShop()
	{
		Play.Fresh();
		Global.CharactersSlot["Peasants"] = "8,0,0,0,0,0";
		// 2840 coins is exactly the price of raising Peasants' ATK from 8 to 9, leaving 0.
		Global.AddItemsCount(ItemsEnum.bsc, 2840);
		// The map fetches the store's prices that the shop shows.
		Play.Run("load map", "wait 1", "load upgrade", "wait 1");
		Assert.NotNull(GameObject.Find("Peasants/unlockcontent/ATKAddBtn"));
		Play.Run("click Peasants doUpgradeATK", "click UpgradeArmyTit doUpgrade", "wait 1");
		Assert.Equal("0", Global.GetItems10(ItemsEnum.bsc));
		// Level 9 is the top, so the ATK button is hidden and the click does nothing.
		Assert.Equal("UpgradeRoot/upgradeMain/armyContainer/Peasants/unlockcontent/ATKAddBtn is hidden: not pressed", Play.Run("click Peasants doUpgradeATK").Trim());

		Play.Run("click Peasants doUpgradeDEF", "click UpgradeArmyTit doUpgrade");
		// With no coins left, the DEF upgrade changes nothing and shows the not-enough-coins
		// dialog, whose button opens the shop.
		Assert.Equal("9,0,0,0,0,0", Global.CharactersSlot["Peasants"]);
		Play.Run("click NoCoinsTit popShop");
		Assert.NotNull(Play.Find<shop>("shop"));
	}

	[Fact]
	public void UpgradingAnItemPaysAndSavesItsLevel()
	{
		Play.Fresh();
		Global.LevelUnlock = 5;
		// GodsFinger is at level 0. The other four items are at -1 and not yet unlocked.
		Global.CharactersSlot["Items"] = "0,-1,-1,-1,-1";
		Global.AddItemsCount(ItemsEnum.bsc, 1000);
		Play.Run("load upgrade", "wait 1", "click itemBtn OnClick", "click ItemsGodsFinger/unlockcontent/AddBtn");
		UpgradeItemsTit tit = Play.Find<UpgradeItemsTit>("UpgradeItemsTit");
		// The dialog shows GodsFinger's value going from 110 to 150, at a cost of 960 of the 1000
		// coins, leaving 40.
		Assert.Equal(new[] { "110", "150", "960" }, new[] { tit.canshu1dataNow.text, tit.canshu1dataAfter.text, tit.useCoins.text });

		Play.Run("click UpgradeItemsTit doUpgrade", "wait 1");
		Assert.Equal("40", Global.GetItems10(ItemsEnum.bsc));
		Assert.Equal("1,-1,-1,-1,-1", SavedSlots()["Items"]);
		Assert.Equal("150", Play.Find<ItemItems>("ItemsGodsFinger").ATKvalue.text);
		// Bugle unlocks at stage 8, past the unlocked stage 5.
		Assert.Equal("unlockat Stage 8", Play.Find<ItemItems>("ItemsBugle").lockatTxt.text);

		// At the last level the button is hidden.
		Global.CharactersSlot["Items"] = "9,-1,-1,-1,-1";
		Play.Run("load upgrade", "wait 1", "click itemBtn OnClick");
		Assert.Equal("UpgradeRoot/upgradeMain/itemContainer/ItemsGodsFinger/unlockcontent/AddBtn is hidden: not pressed",
			Play.Run("click ItemsGodsFinger doUpgrade").Trim());
	}
}
