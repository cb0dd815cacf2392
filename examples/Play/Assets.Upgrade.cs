// The upgrade part: scene `upgrade` (tabs Army, Camp and Items with their cards). Its popups (UpgradeArmyTit,
// UpgradeItemsTit, NoCoinsTit) are the engine's placeholders: each carries its script and blank widgets.
using UnityEngine;

public static partial class Assets
{
	static partial void RegisterUpgrade()
	{
		// Engine.Scenes maps the scene name to its builder, so Upgrade builds the whole scene from
		// nothing whenever `upgrade` is loaded.
		Engine.Scenes["upgrade"] = Upgrade;
	}

	static void Upgrade()
	{
		GameObject root = new GameObject("UpgradeRoot");
		// The camera and every card share this root. Player.Refused turns a press down while any
		// UICamera under the root is off, so disabling this one blocks every button in the scene.
		Camera cam = Under<Camera>(root, "Camera");
		cam.gameObject.AddComponent<UICamera>();
		upgradeMain main = Under<upgradeMain>(root, "upgradeMain");
		main.upcam = cam;
		// Each tab gets a MenuTap bound to main, so a tap calls setMainMenu with that tab's menu.
		main.armyBtn = MenuBtn(main, "armyBtn", UpgradeMenuenum.Army);
		main.campBtn = MenuBtn(main, "campBtn", UpgradeMenuenum.Camp);
		main.itemBtn = MenuBtn(main, "itemBtn", UpgradeMenuenum.Items);
		main.armyContainer = Node(main.gameObject, "armyContainer");
		main.campContainer = Node(main.gameObject, "campContainer");
		main.itemContainer = Node(main.gameObject, "itemContainer");
		foreach (Chacter c in ArmyKinds)
		{
			ArmyItems card = Under<ArmyItems>(main.armyContainer, c.ToString());
			card.chacter = c;
			card.unlockcontent = Node(card.gameObject, "unlockcontent");
			// Each card gets four buttons, and each sends its own message to the card: ATKAddBtn
			// sends doUpgradeATK, SPDAddBtn sends doUpgradeSPD.
			foreach (string stat in new[] { "ATK", "DEF", "HP", "SPD" })
				Button(Under<UISprite>(card.unlockcontent, stat + "AddBtn").gameObject, card.gameObject, "doUpgrade" + stat);
			card.CriIco = Under<UISprite>(card.unlockcontent, "CriIco");
			// The crit button and its bar hang from CriIco rather than unlockcontent, so hiding
			// CriIco takes both away.
			Button(Under<UISprite>(card.CriIco.gameObject, "CRIAddBtn").gameObject, card.gameObject, "doUpgradeCRI");
			card.ATKlevelContainer = Bars(card.unlockcontent, "ATKlevelContainer");
			card.DEFlevelContainer = Bars(card.unlockcontent, "DEFlevelContainer");
			card.HPlevelContainer = Bars(card.unlockcontent, "HPlevelContainer");
			card.SPDlevelContainer = Bars(card.unlockcontent, "SPDlevelContainer");
			card.CRIlevelContainer = Bars(card.CriIco.gameObject, "CRIlevelContainer");
		}
		// Camp and Coins share the CampItems card: one AddBtn sending doUpgrade and one nine-step
		// bar each.
		foreach (Chacter c in new[] { Chacter.Camp, Chacter.Coins })
		{
			CampItems card = Under<CampItems>(main.campContainer, c.ToString());
			card.chacter = c;
			card.unlockcontent = Node(card.gameObject, "unlockcontent");
			Button(Under<UISprite>(card.unlockcontent, "AddBtn").gameObject, card.gameObject, "doUpgrade");
			card.levelContainer = Bars(card.unlockcontent, "levelContainer");
		}
		foreach (ItemsEnum it in ItemKinds)
		{
			ItemItems card = Under<ItemItems>(main.itemContainer, it.ToString());
			card.thisItem = it;
			card.unlockcontent = Node(card.gameObject, "unlockcontent");
			Button(Under<UISprite>(card.unlockcontent, "AddBtn").gameObject, card.gameObject, "doUpgrade");
			card.levelContainer = Bars(card.unlockcontent, "levelContainer");
			// Shown only when the item is locked.
			card.lockatTxt = Under<UILabel>(card.gameObject, "lockatTxt");
			card.lockatTxt.gameObject.SetActive(false);
		}
		// BackBtn carries no UIButtonMessage, so clicking it sends the message straight to the
		// sprite's own object.
		Under<UISprite>(main.gameObject, "BackBtn");
		Under<UILabel>(root, "upgradeGetCoins").gameObject.AddComponent<upgradeGetCoins>();
	}

	/// <summary>
	/// Returns a bare child of parent as its GameObject, because the fields it fills hold
	/// GameObjects, not components.
	/// </summary>
	static GameObject Node(GameObject parent, string name)
	{
		GameObject g = new GameObject(name);
		g.transform.parent = parent.transform;
		return g;
	}

	static UpgradeMenuBtn MenuBtn(upgradeMain main, string name, UpgradeMenuenum menu)
	{
		UpgradeMenuBtn btn = Under<UpgradeMenuBtn>(main.gameObject, name);
		btn.menuTpye = menu;
		btn.gameObject.AddComponent<MenuTap>().main = main;
		return btn;
	}
}

// A tap on a tab (`click campBtn OnClick`): upgradeMain.setMainMenu with the tab's menu, the wiring the scene would hold.
public class MenuTap : MonoBehaviour
{
	/// <summary>
	/// Set only by MenuBtn, right after the component is added.
	/// </summary>
	internal upgradeMain main;

	void OnClick()
	{
		// The menu is read from the sibling UpgradeMenuBtn at tap time, so a changed menuTpye
		// takes effect on the next tap.
		main.setMainMenu(GetComponent<UpgradeMenuBtn>().menuTpye);
	}
}
