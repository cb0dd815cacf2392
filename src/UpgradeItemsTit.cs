/*
 * Confirms a paid level-up for one item. Start disables all UICameras, raises this popup's camera
 * above them, grows the panel, starts a once-per-second balance refresh and blurs the background.
 * init reads the item's data at its current and next level to show both and to fix the price.
 * doUpgrade charges that price, raises the item's field in the saved Items slot, saves, notifies
 * the opener through setdata and closes. Closing clears the blur and hands input back to one
 * earlier camera before destroying the popup.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UpgradeItemsTit : MonoBehaviour {

	public ItemsEnum thisitems;
	public UISprite ico;
	public UILabel chacterName;
	public UISprite canshu1Ico;
	public UILabel canshu1dataNow;
	public UILabel canshu1dataAfter;
	public UISprite canshu2Ico;
	public UILabel canshu2dataNow;
	public UILabel canshu2dataAfter;
	public UILabel useCoins;
	public UILabel HasCoins;
	private int needCoins;
	private GameObject fromoBj;
	public UIWidget container;

	public UICamera uic;
	private UICamera[] Array;
	private float max = 0;
	private Camera uca;

	private ItemClass thisdata;

	bool isclick = false;

	// Use this for initialization
	void Awake () {
		name = name.Replace ("(Clone)", string.Empty);		
		container.transform.localScale = new Vector3 (0.01f,0.01f,0.01f);
	}

	void Start(){		
			
		Array = (UICamera[]) FindObjectsOfType(typeof(UICamera));

		foreach(UICamera ca in Array){
			
			if(ca.GetComponent<Camera>().depth > max){
				max = ca.GetComponent<Camera>().depth;
			}
			ca.enabled = false;
		}

		uic.enabled = true;
		uca = uic.GetComponent<Camera>();
		uca.depth = max + 1;

		
		LeanTween.scale(container.gameObject,new Vector3 (1,1,1),0.2f).setEase(LeanTweenType.easeOutBack);
		
		StartCoroutine ("gethasCoins");
		
		Global.blurBg ();
	}

	public void init(ItemsEnum itms,GameObject parentObj){
		fromoBj = parentObj;
		thisitems = itms;

		// Current-level data; its NeedCoins is both the price shown and the amount doUpgrade
		// charges.
		thisdata = ItemsValues.getData (itms,Global.getItemsNowLv (itms));
		needCoins = thisdata.NeedCoins;
		useCoins.text = needCoins.ToString ("#,###");
		chacterName.text = Localization.Get (thisitems.ToString ());
		ico.spriteName = thisitems.ToString () + "Ico"; 



		canshu1dataNow.text = thisdata.attackValue.ToString ();
		canshu2dataNow.text = thisdata.stime.ToString ();


		ItemClass tdata = ItemsValues.getData (itms,Global.getItemsNowLv (itms) + 1);
		canshu1dataAfter.text = tdata.attackValue.ToString ();
		canshu2dataAfter.text = tdata.stime.ToString ();


		if (thisitems == ItemsEnum.ItemsBugle) {
			canshu1Ico.spriteName = "SPDIcoAdd";
			// Multipliers show as percentage gains, so 1.5 becomes 50%.
			canshu1dataNow.text = ((thisdata.attackValue - 1) * 100).ToString() + "%";
			canshu1dataAfter.text = ((tdata.attackValue - 1) * 100).ToString() + "%";
		} else if (thisitems == ItemsEnum.ItemsHeartOfAngel) {
			canshu1Ico.spriteName = "HPIcoAdd";
			canshu2Ico.gameObject.SetActive(false);
			canshu1dataNow.text = canshu1dataNow.text + "%";
			canshu1dataAfter.text = canshu1dataAfter.text + "%";
		} else if (thisitems == ItemsEnum.ItemsSpartansouls) {
			canshu1Ico.spriteName = "AttackIcoAdd";
			canshu1dataNow.text = ((thisdata.attackValue - 1) * 100).ToString() + "%";
			canshu1dataAfter.text = ((tdata.attackValue - 1) * 100).ToString() + "%";
		} else if (thisitems == ItemsEnum.ItemsBoulder) {
			canshu2Ico.gameObject.SetActive(false);
		}
	}

	public void doUpgrade(){
		if (int.Parse (Global.GetItems10 (ItemsEnum.bsc)) >= needCoins) {
			
			// Stops a second charge from repeated taps while the close tween runs. It is never
			// reset here, since the popup is destroyed after closing.
			if (!isclick) {
				isclick = true;
			} else {
				return;
			}


			int lv = Global.getItemsNowLv(thisitems);
			// Level 2 with MAXLV 3 upgrades to 3. At level 3 nothing is charged and the popup just
			// closes, though the UPIT analytics event below is still sent.
			if (lv + 1 <= thisdata.MAXLV) {
				Global.AddItemsCount (ItemsEnum.bsc, 0 - thisdata.NeedCoins);
				//物品升级扣金币

				string str = Global.CharactersSlot ["Items"].ToString ();					
				string[] strvalues = str.Split (',');
				// Field order in the Items slot: GodsFinger 0, Bugle 1, HeartOfAngel 2,
				// Spartansouls 3, Boulder 4. Other items change no field, but the slot is still
				// saved.
				switch (thisitems) {
				case ItemsEnum.ItemsGodsFinger:
						strvalues[0] = (lv + 1).ToString();
						break;
				case ItemsEnum.ItemsHeartOfAngel:
						strvalues[2] = (lv + 1).ToString();
						break;
				case ItemsEnum.ItemsBugle:
						strvalues[1] = (lv + 1).ToString();
						break;
					
				case ItemsEnum.ItemsSpartansouls:
						strvalues[3] = (lv + 1).ToString();
						break;
					
				case ItemsEnum.ItemsBoulder:
						strvalues[4] = (lv + 1).ToString();
						break;
				default :
						break;
				}
				// Only five fields are written back, so anything after the fifth is dropped.
				Global.CharactersSlot ["Items"] = strvalues [0] + "," + strvalues [1] + "," + strvalues [2] + "," + strvalues [3] + "," + strvalues [4];
				ES2.Save (Global.CharactersSlot, "Global.png?tag=CharactersSlot" + IndexGreatUUID.jiamistr);
				// Sent after CharactersSlot is updated, so the opener's setdata can show the new
				// level; nothing fails if the opener has no setdata.
				fromoBj.SendMessage ("setdata", SendMessageOptions.DontRequireReceiver);				
				NGUITools.PlaySound (Global.ADO_LevelUp);
				closeTit ();
				
			} else {
				closeTit ();
			}


			Umeng.GA.Buy ("UPIT",1,needCoins);
		} else {
			Instantiate (Resources.Load ("UI/NoCoinsTit"));
		}
	}

	public IEnumerator gethasCoins(){
		HasCoins.text = int.Parse(Global.GetItems10(ItemsEnum.bsc)).ToString ("#,##0");
		yield return new WaitForSeconds (1);
		// Restarts itself by name after one second, so the balance label keeps refreshing until
		// the popup is destroyed.
		StartCoroutine ("gethasCoins");

	}

	public void close(){		
		NGUITools.PlaySound(Global.ADO_menuCancel);	
		closeTit ();
		
	}

	void closeTit(){
		LeanTween.scale(container.gameObject,new Vector3 (0,0,1),0.2f).setEase(LeanTweenType.easeInBack).setOnComplete (Behitdone);
		Global.blurBgCancen ();
	}
	
	void Behitdone(){
		
		container.gameObject.SetActive (false);		
		uic.GetComponent<Camera>().depth = -1;
		float tdepth = -1;
		UICamera maxdepth = null;
		// Re-enables only the deepest other camera; the -1 start and strict test skip this popup's
		// camera, which was just set to -1. If none is found, isGameUIZhanting is cleared.
		foreach(UICamera ca in Array){
			if(ca != null && ca.gameObject.GetInstanceID() != gameObject.GetInstanceID()
			   && tdepth < ca.GetComponent<Camera>().depth){
				tdepth = ca.GetComponent<Camera>().depth;
				maxdepth = ca;
			}
		}
		if (tdepth == -1 && JMFUtils.gm != null){
			JMFUtils.gm.isGameUIZhanting = false;
		}
		
		if(maxdepth != null){
			maxdepth.enabled = true;
		}
        Global.isUI = false;
        Destroy (gameObject);
	}

	public void buyCoins(){
		
		NGUITools.PlaySound(Global.ADO_Click);		
		
		shop buyUI = ((GameObject)Instantiate(Resources.Load("UI/shop"))).GetComponent <shop>();
		buyUI.shopType = 0;
	}
}
