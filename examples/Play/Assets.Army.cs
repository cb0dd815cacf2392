// The army part: the prefab `UI/ChooseArmyTit` (the units to choose, then the battle items to buy).
using UnityEngine;

public static partial class Assets
{
	// The unit kinds a player can field, in Chacter order.
	static readonly Chacter[] ArmyKinds = { Chacter.Peasants, Chacter.Swordsmen, Chacter.Pikemen, Chacter.SergeantSwordsmen, Chacter.Archers,
		Chacter.EagleWarrior, Chacter.ArmouredSwordsmen, Chacter.Warlock, Chacter.FeudalKnights, Chacter.RoyalKnights, Chacter.Wizards, Chacter.RoyalGuards };
	static readonly ItemsEnum[] ItemKinds = { ItemsEnum.ItemsGodsFinger, ItemsEnum.ItemsBugle, ItemsEnum.ItemsHeartOfAngel, ItemsEnum.ItemsSpartansouls, ItemsEnum.ItemsBoulder };

	static partial void RegisterArmy()
	{
		Engine.Prefabs["UI/ChooseArmyTit"] = go =>
		{
			ChooseArmyTit tit = go.AddComponent<ChooseArmyTit>();
			tit.container = Under<UIWidget>(go, "container");
			foreach (Chacter c in ArmyKinds)
			{
				ChooseItems card = Under<ChooseItems>(tit.container.gameObject, c.ToString());
				card.chacter = c;
				card.mainContainer = tit;
				// The card's check mark is its toggle.
				card.clickChoose = Under<UISprite>(card.gameObject, "gougou").gameObject.AddComponent<UIToggle>();
				card.gameObject.AddComponent<ChooseTap>();
			}
			tit.slotContainer = Under<ChooseSlotContainer>(tit.container.gameObject, "slotContainer");
			tit.slotContainer.originSlot = Under<SelectedSlot>(tit.slotContainer.gameObject, "originSlot");
			tit.slotContainer.fillChacterConter = Bars(tit.slotContainer.gameObject, "fillChacterConter");
			// The fight button, which the map's tutorial (teachmap2) finds by name.
			tit.slotContainer.fightBtn = Under<UIButton>(tit.slotContainer.gameObject, "NextBtn");
			Button(tit.slotContainer.fightBtn.gameObject, go, "goNext");

			// The items side waits off screen until goNext slides it in.
			tit.BuyItemContainer = Under<UIWidget>(go, "BuyItemContainer");
			tit.BuyItemContainer.transform.localPosition = new Vector3(800, 0, 0);
			BuyItemCheckCoins coins = Under<BuyItemCheckCoins>(tit.BuyItemContainer.gameObject, "coins");
			foreach (ItemsEnum it in ItemKinds)
			{
				ItemCount count = Under<ItemCount>(tit.BuyItemContainer.gameObject, it + "Count");
				count.thisItem = it;
				UILabel added = Under<UILabel>(count.gameObject, "addtext");
				added.text = "+1";
				added.gameObject.SetActive(false);
				count.addtext = added.gameObject;
				Buyitems buy = Under<Buyitems>(tit.BuyItemContainer.gameObject, it.ToString());
				buy.thisItem = it;
				buy.addOjb = count.gameObject;
				buy.cons = coins.gameObject;
				// The buy button, hidden while the item is locked.
				buy.unlockedContent = Button(Node(buy.gameObject, "unlockedContent"), buy.gameObject, "doBuy");
			}
		};
	}


	// A level bar: the nine steps LEVELContainer.setLevelTiao walks, each a background and a fill.
	static LEVELContainer Bars(GameObject parent, string name)
	{
		LEVELContainer bars = Under<LEVELContainer>(parent, name);
		bars.bg = new GameObject[9];
		bars.tiao = new GameObject[9];
		for (int i = 0; i < 9; i++)
		{
			bars.bg[i] = Under<UISprite>(bars.gameObject, "bg" + i).gameObject;
			bars.tiao[i] = Under<UISprite>(bars.gameObject, "tiao" + i).gameObject;
		}
		return bars;
	}
}

// A tap on a unit card (`click <unit> OnClick`): NGUI flips the card's toggle, then calls beClick, the wiring the prefab would hold.
public class ChooseTap : MonoBehaviour
{
	void OnClick()
	{
		ChooseItems card = GetComponent<ChooseItems>();
		card.clickChoose.value = !card.clickChoose.value;
		card.beClick();
	}
}
