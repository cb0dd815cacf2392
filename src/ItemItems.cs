/*
 * Fills one item's card. Start loads the item's data for its current level. If its unlock stage is
 * at or below Global.LevelUnlock it shows the stats. Otherwise it hides the content and shows a
 * lock icon with the stage that unlocks it. setdata is public and reloads the data each time, so
 * it can be run again to refresh the card. doUpgrade opens the upgrade window and hands it this
 * card's GameObject.
 */
using UnityEngine;

public class ItemItems : MonoBehaviour {
		public ItemsEnum thisItem;
		public UISprite ico;
		public UILabel Chactername;
		public UISprite ATKIco;
		public UILabel ATKTxt;
		public UILabel ATKvalue;
		
		public UISprite timeIco;
		public UILabel timetxt;
		public UILabel timeValue;
		
		public LEVELContainer levelContainer;
		public GameObject unlockcontent;
		public UILabel lockatTxt;
		public UILabel descriTxt;
		
		ItemClass  thisdata;
		GameObject adBtn;
		void Start(){
				thisdata=ItemsValues.getData(thisItem,Global.getItemsNowLv(thisItem));
				if(thisdata.unlockwv<=Global.LevelUnlock)
				{
				// adBtn is looked up only on the unlocked path and before setdata, because setdata
				// hides it at the level cap.
				adBtn=unlockcontent.transform.FindChild("AddBtn").gameObject;
				setdata();
				}
				else
				{
						unlockcontent.gameObject.SetActive(false);
						lockatTxt.gameObject.SetActive(true);
						ico.spriteName="lock";
						ico.width=60;
						ico.height=60;
						lockatTxt.text=Localization.Get ("unlockat")+" Stage "+ thisdata.unlockwv;
				}
		}
		public void setdata () {
				thisdata=ItemsValues.getData(thisItem,Global.getItemsNowLv(thisItem));
				ico.spriteName=thisItem.ToString()+"Ico";
				Chactername.text=Localization.Get (thisItem.ToString());
				ATKvalue.text=thisdata.attackValue.ToString();
				timeValue.text=thisdata.stime.ToString();
				levelContainer.setLevelTiao(Global.getItemsNowLv(thisItem),thisdata.MAXLV);
				ATKTxt.text=Localization.Get ("ATKtxt")+":";
				timetxt.text=Localization.Get ("time")+":";
				descriTxt.text=Localization.Get(thisItem.ToString()+"des");

				if(thisItem==ItemsEnum.ItemsBugle)
				{
						ATKIco.spriteName="SPDIcoAdd";
						// For these items attackValue is a multiplier: 1.25 is shown as 25%.
						ATKvalue.text=((thisdata.attackValue-1)*100).ToString()+"%";
						ATKTxt.text=Localization.Get ("SPDtxt")+":";
				}else if(thisItem==ItemsEnum.ItemsHeartOfAngel)
				{
						ATKTxt.text=Localization.Get ("HealTxt")+":";
						ATKIco.spriteName="HPIcoAdd";
						// For this item attackValue is shown directly as a heal percentage, and
						// the time row's icon is hidden.
						ATKvalue.text=thisdata.attackValue.ToString()+"%";
						timeIco.gameObject.SetActive(false);
				}else if(thisItem==ItemsEnum.ItemsSpartansouls)
				{
						ATKIco.spriteName="AttackIcoAdd";
						ATKvalue.text=((thisdata.attackValue-1)*100).ToString()+"%";				
				}else if(thisItem==ItemsEnum.ItemsBoulder)
				{
						timeIco.gameObject.SetActive(false);
				}

					// The upgrade button hides when the next level would reach MAXLV. For example,
					// level 4 with MAXLV 5 gives 5 >= 5.
					if(Global.getItemsNowLv(thisItem)+1>=thisdata.MAXLV)
					{
						adBtn.SetActive(false);					
					}
				}

		public void doUpgrade()
		{
				NGUITools.PlaySound(Global.ADO_Click);
				GameObject g = (GameObject)GameObject.Instantiate (Resources.Load ("UI/UpgradeItemsTit"));
				UpgradeItemsTit sh = g.GetComponent<UpgradeItemsTit> ();
				sh.init(thisItem,this.gameObject);
		}
}
