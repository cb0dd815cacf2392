/*
 * Confirms a paid stat upgrade for one character. Start disables all UICameras, puts this popup's
 * camera above them, grows the panel and blurs the background. init, called by the opener, fills
 * the labels, stores the price and starts a once-per-second balance refresh. doUpgrade checks the
 * balance, raises one level field in the character's saved slot, charges from the level table,
 * saves, tells the opener to refresh through setdata and closes. closeTit shrinks the panel and
 * clears the blur, then Behitdone re-enables one earlier camera and destroys the popup.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UpgradeArmyTit : MonoBehaviour {

	public UpgradeArmyTitEnmu thisType;
	public Chacter chacter;
	public UILabel titTxt;
	public UISprite ico;
	public UILabel chacterName,dataNow,dataAfter,useCoins;
	public UILabel HasCoins;
	public UISprite headIco;
	private int needCoins;
	private GameObject fromoBj;
	public UIWidget container;

	public UICamera uic;
	public UICamera[] Array;
	private float max = 0;
	private Camera uca;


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
		// With cameras at depths 0 and 2, this one gets 3 and is the only enabled UICamera, so
		// only the popup takes input.
		uca.depth = max + 1;

		
		LeanTween.scale(container.gameObject,new Vector3 (1,1,1),0.2f).setEase(LeanTweenType.easeOutBack);


				Debug.Log (Array.Length);

		Global.blurBg ();
	}

	public void init(UpgradeArmyTitEnmu tp,Chacter chter,float datanow,float dataafter,int usercoins,GameObject parentObj){

		// Price supplied by the caller. It is shown and used for the balance check and analytics,
		// while the sum actually charged comes from the level table in doUpgrade.
		needCoins = usercoins;

		thisType = tp;
		chacter = chter;
		chacterName.text = Localization.Get (chacter.ToString ());
		ico.spriteName = chacter.ToString () + "Ico"; 
		dataNow.text = datanow.ToString ();
		dataAfter.text = dataafter.ToString ();
		// The #,### format prints nothing for 0, unlike the #,##0 format used for the balance.
		useCoins.text = needCoins.ToString ("#,###");
		switch (tp) {
		case UpgradeArmyTitEnmu.ATK:			
			titTxt.text = Localization.Get ("ATKtxt");
			headIco.spriteName = "AttackIco";
			break;
		case UpgradeArmyTitEnmu.DEF:			
			titTxt.text = Localization.Get ("DEFtxt");
			headIco.spriteName = "DefIco";
			break;
		case UpgradeArmyTitEnmu.HP:			
			titTxt.text = Localization.Get ("HPtxt");
			headIco.spriteName = "HPIco";
			break;
		case UpgradeArmyTitEnmu.SPD:			
			titTxt.text = Localization.Get ("SPDtxt");
			headIco.spriteName = "SPDIco";
			break;
		case UpgradeArmyTitEnmu.CRI:			
			titTxt.text = Localization.Get ("CRItxt");
			dataNow.text = dataNow.text + "%";
			dataAfter.text = dataAfter.text + "%";
			headIco.spriteName = "CriIco";
			break;
		case UpgradeArmyTitEnmu.Heal:
			titTxt.text = Localization.Get ("HealTxt");
			headIco.spriteName = "HPIcoAdd";
			break;
		case UpgradeArmyTitEnmu.SPDAdd:
			titTxt.text = Localization.Get ("SPDtxt");
			headIco.spriteName = "SPDIcoAdd";
			break;
		case UpgradeArmyTitEnmu.ATKAdd:
			titTxt.text = Localization.Get ("ATKtxt");
			headIco.spriteName = "AttackIcoAdd";
			break;
		case UpgradeArmyTitEnmu.Coins:
			titTxt.text = Localization.Get ("Coinstxt");
			headIco.spriteName = "Coinslitte";
			break;

			}
		fromoBj = parentObj;
		StartCoroutine("gethasCoins");
		
	}

	public void doUpgrade(){
		// The balance is stored as text, so it is parsed on each call. With too few coins a
		// NoCoinsTit popup opens and isclick stays false, so the player can try again.
		if(int.Parse(Global.GetItems10(ItemsEnum.bsc)) >= needCoins){

			// Lets the purchase run once; later taps, such as during the close tween, return
			// early.
			if (!isclick) {
				isclick = true;
			} else {
				return;
			}
			
			//扣钱

			string str = Global.CharactersSlot [chacter.ToString ()].ToString ();
			// Slot fields by index in the ATK to CRI cases: 0 attack, 1 defense, 2 HP, 3 speed, 4
			// critical. A sixth field is written back unchanged, so the string needs at least six
			// fields.
			string[] strvalues = str.Split (',');


			switch (thisType) {
			case UpgradeArmyTitEnmu.ATK:
				int lv = int.Parse (strvalues [0]);
				Vector3 tv3 = AttackValues.getData (chacter, lv);
				// tv3.y is the sum charged and tv3.z the maximum level. At level 4 with z of 5,
				// the field becomes 5. At level 5 nothing changes or is charged, yet the slot is
				// still saved and the popup closes.
				if (lv + 1 <= (int)tv3.z) {
					Global.AddItemsCount (ItemsEnum.bsc, 0 - (int)tv3.y);
					strvalues [0] = (lv + 1).ToString ();
				}
				break;
			case UpgradeArmyTitEnmu.DEF:
				lv = int.Parse (strvalues [1]);
				tv3 = DefenseValues.getData (chacter, lv);
				if (lv + 1 <= (int)tv3.z) {
					Global.AddItemsCount (ItemsEnum.bsc, 0 - (int)tv3.y);
					strvalues [1] = (lv + 1).ToString ();
				}

				break;
			case UpgradeArmyTitEnmu.HP:
				lv = int.Parse (strvalues [2]);
				tv3 = HPValues.getData (chacter, lv);
				if (lv + 1 <= (int)tv3.z) {
					Global.AddItemsCount (ItemsEnum.bsc, 0 - (int)tv3.y);
					strvalues [2] = (lv + 1).ToString ();
				}

				break;
			case UpgradeArmyTitEnmu.SPD:
				lv = int.Parse (strvalues [3]);
				tv3 = SpeedValues.getData (chacter, lv);
				if (lv + 1 <= (int)tv3.z) {
					Global.AddItemsCount (ItemsEnum.bsc, 0 - (int)tv3.y);
					strvalues [3] = (lv + 1).ToString ();
				}
				break;
			case UpgradeArmyTitEnmu.CRI:
				lv = int.Parse (strvalues [4]);
				tv3 = CRIValues.getData (chacter, lv);
				if (lv + 1 <= (int)tv3.z) {
					Global.AddItemsCount (ItemsEnum.bsc, 0 - (int)tv3.y);
					strvalues [4] = (lv + 1).ToString ();
				}		
				break;
			case UpgradeArmyTitEnmu.Heal:
				lv = int.Parse (strvalues [0]);
				tv3 = AttackValues.getData (chacter, lv);
				if (lv + 1 <= (int)tv3.z) {
					Global.AddItemsCount (ItemsEnum.bsc, 0 - (int)tv3.y);
					strvalues [0] = (lv + 1).ToString ();
				}
				break;
			case UpgradeArmyTitEnmu.Coins:
				lv = int.Parse (strvalues [0]);
				tv3 = AttackValues.getData (chacter, lv);
				if (lv + 1 <= (int)tv3.z) {
					Global.AddItemsCount (ItemsEnum.bsc, 0 - (int)tv3.y);
					strvalues [0] = (lv + 1).ToString ();
				}
				break;
			}

			// Updated before setdata is sent, so an opener that reads CharactersSlot sees the new
			// level.
			Global.CharactersSlot [chacter.ToString ()] = strvalues [0] + "," + strvalues [1] + "," + strvalues [2] + "," + strvalues [3] + "," + strvalues [4] + "," + strvalues [5];
			ES2.Save (Global.CharactersSlot, "Global.png?tag=CharactersSlot" + IndexGreatUUID.jiamistr);
			fromoBj.SendMessage ("setdata", SendMessageOptions.DontRequireReceiver);
			NGUITools.PlaySound (Global.ADO_LevelUp);
			closeTit ();

			Umeng.GA.Buy ("UP",1,needCoins);
		} else {
			Instantiate (Resources.Load ("UI/NoCoinsTit"));
		}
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
		// Picks the deepest other camera; starting at -1 with a strict test skips this popup's
		// camera, which is now at -1. If none qualifies, isGameUIZhanting is cleared.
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
			
			Debug.Log (Array.Length);
		}
        Global.isUI = false;
        Destroy (gameObject);
	}


	public IEnumerator gethasCoins(){
		HasCoins.text = int.Parse(Global.GetItems10(ItemsEnum.bsc)).ToString ("#,##0");
		yield return new WaitForSeconds (1);
		// Each run schedules a fresh copy and then ends, so the refresh repeats every second until
		// the popup is destroyed.
		StartCoroutine ("gethasCoins");
	}

	public void buyCoins(){
		
		NGUITools.PlaySound(Global.ADO_Click);
		
		
		shop buyUI = ((GameObject)Instantiate(Resources.Load("UI/shop"))).GetComponent <shop>();
		buyUI.shopType = 0;
	}
}
