/*
 * Sets up one shop entry from its shopItems value and forwards purchases to the shop. Start names
 * the icon after the item and hides the no-ads label for the NoAds item or when Global.isShowBan
 * is false. It shows a hot, popular or best-deals badge for six items, fills the price from
 * shop.shopItemPriceLong, and sets the amount text and small icon. doBuyBrige plays the click
 * sound and passes thisItem to sp.doBuy.
 */
using System;
using UnityEngine;

public class shopIT : MonoBehaviour
{
	public shopItems thisItem;
	public UISprite ico;
	public UILabel ItemLabel;
	public UILabel MoneyLabel;
	public GameObject PObj;
	public UILabel PTxt;
	public UILabel noAds;
	public UISprite smallIoc;
	public shop sp;
	public GameObject icoBg;
	// Use this for initialization
	void Start ()
	{
		this.ico.spriteName = thisItem.ToString ();
		// The badge starts hidden; only the six items checked below turn it on.
		this.PObj.SetActive (false);
		if (thisItem == shopItems.NoAds) {
			this.noAds.gameObject.SetActive (false);
		}
		if (!Global.isShowBan) {
			this.noAds.gameObject.SetActive (false);
		}
		if (thisItem == shopItems.Coins50000 || thisItem == shopItems.Life20) {
			this.PObj.SetActive (true);
			this.PTxt.text = Localization.Get ("hot");
		}
		if (thisItem == shopItems.Coins250000 || thisItem == shopItems.Life8) {
			this.PObj.SetActive (true);
			this.PTxt.text = Localization.Get ("popular");
		}
		if (thisItem == shopItems.Coins1200000 || thisItem == shopItems.Life50) {
			this.PObj.SetActive (true);
			this.PTxt.text = Localization.Get ("bestdeals");
		}
		// Prices are keyed by the lower-cased enum name, so the Coins20000 entry is read from
		// coins20000.
		this.MoneyLabel.text = shop.shopItemPriceLong [this.thisItem.ToString ().ToLower ()];
		// Coin packs hide icoBg and life packs show it; any other item keeps the amount label,
		// small icon and background as laid out.
		switch (thisItem) {
		case shopItems.Coins20000:			
			this.ItemLabel.text = "20,000";
			this.smallIoc.spriteName = "CoinsIco";
			this.icoBg.gameObject.SetActive (false);
			break;
		case shopItems.Coins50000:			
			this.ItemLabel.text = "50,000";
			this.smallIoc.spriteName = "CoinsIco";
			this.icoBg.gameObject.SetActive (false);
			break;
		case shopItems.Coins250000:			
			this.ItemLabel.text = "250,000";
			this.smallIoc.spriteName = "CoinsIco";
			this.icoBg.gameObject.SetActive (false);
			break;
		case shopItems.Coins1200000:			
			this.ItemLabel.text = "1,200,000";
			this.smallIoc.spriteName = "CoinsIco";
			this.icoBg.gameObject.SetActive (false);
			break;
		case shopItems.Life3:			
			this.ItemLabel.text = "3";
			this.smallIoc.spriteName = "campUITop";
			this.icoBg.gameObject.SetActive (true);
			break;
		case shopItems.Life8:			
			this.ItemLabel.text = "8";
			this.smallIoc.spriteName = "campUITop";
			this.icoBg.gameObject.SetActive (true);
			break;
		case shopItems.Life20:			
			this.ItemLabel.text = "20";
			this.smallIoc.spriteName = "campUITop";
			this.icoBg.gameObject.SetActive (true);
			break;
		case shopItems.Life50:			
			this.ItemLabel.text = "50";
			this.smallIoc.spriteName = "campUITop";
			this.icoBg.gameObject.SetActive (true);
			break;
		}
	}
	
	public void doBuyBrige ()
	{

		NGUITools.PlaySound (Global.ADO_Click);
		this.sp.doBuy (thisItem);
		
	}
}
