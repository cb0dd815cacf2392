/*
 * Walks through the army-choosing screen that a map level point opens, using Play's scripted
 * commands (load, click, wait). It checks what the screen shows and keeps: the slot list, the odds
 * and tip labels, the saved army, and the item shop behind it. Each test starts from Play.Fresh
 * and then reads live components found by name, along with globals such as Global, ES2,
 * NGUITools.lastPlayed and Umeng.Analytics.calls, so the checks depend on the order the commands
 * run in.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ArmyTests
{
	static ChooseSlotContainer Slots() { return Play.Find<ChooseSlotContainer>("slotContainer"); }

	[Fact]
	public void ChoosingTheArmyFollowsTheOddsAndFights()
	{
		string folder = Play.Fresh();
		Play.Run("load map", "click lvDian1 Onclick", "wait 1");
		// A new game's units come chosen; a locked one is hidden.
		Assert.Equal(3, Slots().slotList.Count);
		Assert.Null(GameObject.Find("Archers"));
		Assert.Equal("83 / 80", Slots().gailvs.text);
		Assert.Equal("UnitReady", Slots().tipsLabel.text);

		Play.Run("click Pikemen OnClick", "wait 1");
		// Taking Pikemen out lowers the first figure by 20, from 83 to 63. The tip, NextBtn and
		// the missing tiao2 under fillChacterConter then all show the army as not ready.
		Assert.Equal("63 / 80", Slots().gailvs.text);
		Assert.Equal("needmoreUnit", Slots().tipsLabel.text);
		// When a click cannot land, Play.Run returns the reason as text, so the refused press is
		// checked by its message.
		Assert.Equal("ChooseArmyTit/container/slotContainer/NextBtn is disabled: not pressed", Play.Run("click ChooseArmyTit goNext").Trim());
		Assert.False(Play.Find<ChooseItems>("Pikemen").isSelected);
		Assert.Null(GameObject.Find("fillChacterConter/tiao2"));

		Play.Run("click Pikemen OnClick", "wait 1");
		Assert.True(Slots().fightBtn.isEnabled);
		Assert.NotNull(GameObject.Find("fillChacterConter/tiao2"));

		Play.Run("click NextBtn", "wait 3");
		Assert.Equal("gameSense", Application.loadedLevelName);
		// The chosen army is read back from ES2 under a tag ending in IndexGreatUUID.jiamistr;
		// after Pikemen is taken out and put back, it heads the list.
		List<string> saved = ES2.Load<List<string>>("Global.png?tag=ChoosenArmy" + IndexGreatUUID.jiamistr);
		Assert.Equal(new[] { "Pikemen", "Swordsmen", "Peasants" }, saved);
	}

	[Fact]
	public void SeventhUnitIsRefusedAndTheChoiceIsKept()
	{
		Play.Fresh();
		Global.LevelUnlock = 4;
		// With stage 4 unlocked, a level-0 slot string for four more units makes them choosable,
		// so three picks fill the six slots and a fourth would be a seventh.
		foreach (string unit in new[] { "Archers", "SergeantSwordsmen", "EagleWarrior", "Warlock" }) Global.CharactersSlot[unit] = "0,0,0,0,0,0";
		Play.Run("load map");
		// A map UI camera at depth 3 lets the test see the screen switch it off while open and
		// back on after close.
		UICamera mapUI = new GameObject("mapUI").AddComponent<UICamera>();
		mapUI.gameObject.AddComponent<Camera>().depth = 3;
		Play.Run("click lvDian4 Onclick", "wait 1", "click Archers OnClick", "click SergeantSwordsmen OnClick", "click EagleWarrior OnClick");
		Assert.False(mapUI.enabled);
		Assert.Equal(6, Slots().slotList.Count);

		Play.Run("click Warlock OnClick");
		Assert.Equal("cantAdd", Slots().tipsLabel.text);
		Assert.Same(Global.ADO_menuERR, NGUITools.lastPlayed);
		Assert.False(Play.Find<ChooseItems>("Warlock").isSelected);
		Assert.Equal(6, Slots().slotList.Count);

		// Past stage 3 the items slide in; goBack slides the army back.
		ChooseArmyTit tit = Play.Find<ChooseArmyTit>("ChooseArmyTit");
		Play.Run("click ChooseArmyTit goNext", "wait 1");
		Assert.Equal(0, tit.BuyItemContainer.transform.localPosition.x, 1);
		Assert.Equal(-800, tit.container.transform.localPosition.x, 1);
		Play.Run("click ChooseArmyTit goBack", "wait 1");
		Assert.Equal(0, tit.container.transform.localPosition.x, 1);

		Play.Run("click ChooseArmyTit close", "wait 1");
		Assert.Null(GameObject.Find("ChooseArmyTit"));
		Assert.True(mapUI.enabled);
		Assert.False(Global.isUI);

		// Reopening the stage keeps the earlier choice: Archers are still selected and there are
		// still six slots.
		Play.Run("click lvDian4 Onclick", "wait 1");
		Assert.True(Play.Find<ChooseItems>("Archers").isSelected);
		Assert.Equal(6, Slots().slotList.Count);
	}

	[Fact]
	public void BuyingAnItemPaysAndAddsOne()
	{
		Play.Fresh();
		Global.LevelUnlock = 4;
		// With 200 coins, buying Gods Finger at 120 leaves 80; a second buy with 80 is refused
		// with the error sound and a tween on the coins label.
		Global.AddItemsCount(ItemsEnum.bsc, 200);
		Play.Run("load map", "click lvDian4 Onclick", "wait 1", "click NextBtn", "wait 1");
		Assert.Equal("unlockat\nStage 8", Play.Find<Buyitems>("ItemsBugle").unlockTxt.text);
		Assert.Equal("ChooseArmyTit/BuyItemContainer/ItemsBugle/unlockedContent is hidden: not pressed", Play.Run("click ItemsBugle doBuy").Trim());

		Play.Run("click ItemsGodsFinger/unlockedContent");
		Assert.Equal("80", Global.GetItems10(ItemsEnum.bsc));
		Assert.Equal("1", Global.GetItems10(ItemsEnum.ItemsGodsFinger));
		Assert.Equal("+1", Play.Find<UILabel>("ItemsGodsFingerCount/addtext(Clone)").text);
		Assert.Equal("Buy ItemsGodsFinger,1,120", Umeng.Analytics.calls[Umeng.Analytics.calls.Count - 1]);

		Play.Run("click ItemsGodsFinger doBuy");
		Assert.Equal("80", Global.GetItems10(ItemsEnum.bsc));
		Assert.Equal("1", Global.GetItems10(ItemsEnum.ItemsGodsFinger));
		Assert.Same(Global.ADO_menuERR, NGUITools.lastPlayed);
		Assert.NotNull(GameObject.Find("BuyItemContainer/coins").GetComponent<iTween>());
	}
}
