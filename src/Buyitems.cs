/*
 * Sets up one shop entry and handles its purchase. Start loads the item's stats for its current
 * level and either fills in the icon, name, price and up to two stat labels, or shows a lock with
 * the stage that unlocks it. doBuy checks the bsc count against the price, moves the coins into
 * one more unit of the item, and tells addOjb so it can show feedback.
 */
using UnityEngine;

public class Buyitems : MonoBehaviour
{
	public ItemsEnum thisItem;
	public UISprite ico;
	public UILabel nameLabel;
	public UILabel useCoins;
	public UILabel canshu1;
	public UILabel canshu2;
	ItemClass thisdata;
	public GameObject addOjb;
    public GameObject unlockedContent;
    public UILabel unlockTxt;
    public UISprite canshu1ico;
    public UISprite canshu2ico;
    public GameObject cons;
	void Start()
	{
        thisdata = ItemsValues.getData(thisItem, Global.getItemsNowLv(thisItem));
        // An item counts as unlocked once the player's unlocked level reaches its unlockwv.
        if(thisdata.unlockwv <= Global.LevelUnlock){
            ico.spriteName = thisItem.ToString() + "Ico";
            nameLabel.text = Localization.Get(thisItem.ToString());
            useCoins.text = thisdata.useCoins.ToString();
            canshu1.text = thisdata.attackValue.ToString();
            canshu2.text = thisdata.stime.ToString();
            if(thisItem == ItemsEnum.ItemsBugle){
                canshu1ico.spriteName = "SPDIcoAdd";
                // For these items attackValue is a multiplier, shown as a percentage gain: 1.25
                // becomes (0.25 × 100) = 25%.
                canshu1.text = ((thisdata.attackValue-1) * 100).ToString() + "%";
            }else if (thisItem == ItemsEnum.ItemsHeartOfAngel)
            {
                canshu1ico.spriteName = "HPIcoAdd";
                // Here attackValue is already a percentage and is shown as it stands, with the
                // second stat icon hidden.
                canshu1.text = thisdata.attackValue.ToString() + "%";
                canshu2ico.gameObject.SetActive(false);
            }
            else if (thisItem == ItemsEnum.ItemsSpartansouls)
            {
                canshu1ico.spriteName = "AttackIcoAdd";
                canshu1.text = ((thisdata.attackValue - 1) * 100).ToString() + "%";
            }
            else if (thisItem == ItemsEnum.ItemsBoulder)
            {
                canshu2ico.gameObject.SetActive(false);
            }
        }else{
            unlockedContent.SetActive(false);
            ico.spriteName = "lock";
            ico.width = 58;
            ico.height = 66;
            nameLabel.text = "--";
            // The stage number comes from the same level data, so the lock text matches the unlock
            // check above.
            unlockTxt.text = Localization.Get("unlockat") + "\nStage " + thisdata.unlockwv;
        }
	}

    public void doBuy()
    {
        // The punch plays on every tap, whether or not the purchase goes through.
        iTween.PunchScale(gameObject, new Vector3(0.1f, 0.1f, 0.1f), 0.6f);
        // The stored count is read back as text and parsed before comparing it with the price.
        if (int.Parse(Global.GetItems10(ItemsEnum.bsc)) >= thisdata.useCoins)
        {
            // The price is taken away by adding its negative, before the item itself is added.
            Global.AddItemsCount(ItemsEnum.bsc, (thisdata.useCoins) * (-1));
            Global.AddItemsCount(thisItem, 1);
            NGUITools.PlaySound(Global.ADO_BuyItemOK);
            // addOjb must have a doadded handler; ItemCount's version spawns a rising, fading
            // text.
            addOjb.SendMessage("doadded");
            Umeng.GA.Buy(thisItem.ToString(), 1, thisdata.useCoins);
        }
        else
        {
            NGUITools.PlaySound(Global.ADO_menuERR);
            // Not enough coins: an error sound plays and the coin display (cons) is punched
            // instead.
            iTween.PunchScale(cons, new Vector3(0.1f, 0.1f, 0.1f), 0.6f);
        }
    }
}
