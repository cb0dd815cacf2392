/*
 * Shows one single-stat upgrade row for the Camp or Coins entries. Start checks Global.checkUnlock
 * and either shows a 60x60 lock with the unlocking stage or finds the add button and calls
 * setdata. setdata splits the entry's slot string as the army rows do and reads one field through
 * its values table: the HP level at index 2 for Camp, or the ATK level at index 0 for Coins.
 * doUpgrade reuses that cached rst to open an UpgradeArmyTit popup for the same field, so it
 * depends on setdata having run.
 */
using UnityEngine;

public class CampItems : MonoBehaviour
{
	
	public Chacter chacter;
	public UISprite ico;
	public UILabel Chactername;
	public UILabel ATKTxt;
	public UILabel ATKvalue;
	public LEVELContainer levelContainer;
	
	public GameObject unlockcontent;
	public UILabel lockatTxt;
	public UILabel descriTxt;
	public UISprite liteIco;

	private GameObject adBtn;
	private Vector3 vec;
	private string rsr;
	private string[] rst;

	// Use this for initialization
	void Start ()
	{
		int result = Global.checkUnlock (chacter);
		if (result == -1) {
			this.lockatTxt.gameObject.SetActive (false);
			this.unlockcontent.gameObject.SetActive (true);
			// Found only on the unlocked path; setdata hides this button, so setdata relies on
			// this lookup.
			this.adBtn = this.unlockcontent.transform.FindChild ("AddBtn").gameObject;
			this.setdata ();
		} else {
			this.unlockcontent.gameObject.SetActive (false);
			this.lockatTxt.gameObject.SetActive (true);
			this.ico.spriteName = "lock";
			this.ico.width = 60;
			this.ico.height= 60;
			this.lockatTxt.text = Localization.Get ("unlockat") + " Stage " + result;
		}
	}

	public void setdata ()
	{
		
		this.Chactername.text = Localization.Get (this.chacter.ToString ());
		this.ico.spriteName = this.chacter.ToString () + "Ico";
		this.descriTxt.text = Localization.Get (this.chacter.ToString () + "desc");
		this.rsr = Global.CharactersSlot [this.chacter.ToString ()].ToString ();
		this.rst = rsr.Split (',');
		// Only Camp and Coins fill the stat area; for any other chacter the label, value and level
		// bar are left as laid out.
		switch (this.chacter) {
		case Chacter.Camp:
			this.ATKTxt.text = Localization.Get ("HPtxt") + string.Empty;
			this.vec = HPValues.getData (this.chacter, int.Parse (this.rst [2]));
			this.levelContainer.setLevelTiao (int.Parse (this.rst [2]), (int)this.vec.z);
			this.ATKvalue.text = this.vec.x.ToString ();
			// Hidden when the next level reaches the table's z cap, for example level 9 with a z
			// of 10.
			if (int.Parse (this.rst [2]) + 1 >= (int)this.vec.z) {
				this.adBtn.SetActive (false);
			}
			break;
		case Chacter.Coins:
			this.liteIco.spriteName = "Coinslitte";
			this.ATKTxt.text = Localization.Get ("Coinstxt");
			this.vec = AttackValues.getData (this.chacter, int.Parse (this.rst [0]));
			this.levelContainer.setLevelTiao (int.Parse (this.rst [0]), (int)this.vec.z);
			this.ATKvalue.text = this.vec.x.ToString ();
			if (int.Parse (this.rst [0]) + 1 >= (int)this.vec.z) {
				this.adBtn.SetActive (false);
			}
			break;
		}
	}

	public void doUpgrade ()
	{
		NGUITools.PlaySound (Global.ADO_Click);
		GameObject Ugaobj = (GameObject)GameObject.Instantiate (Resources.Load ("UI/UpgradeArmyTit"));
		UpgradeArmyTit ug = Ugaobj.GetComponent<UpgradeArmyTit> ();
		switch (this.chacter) {
		case Chacter.Camp:
			Vector3 oldvalue = HPValues.getData (this.chacter, int.Parse (this.rst [2]));
			Vector3 newvalue = HPValues.getData (this.chacter, int.Parse (this.rst [2]) + 1);
			ug.init (UpgradeArmyTitEnmu.HP, this.chacter, oldvalue.x, newvalue.x, (int)oldvalue.y, this.gameObject);
			break;
		case Chacter.Coins:
			// These take separate names from the Camp case because both cases share one switch
			// scope.
			Vector3 oldvaluec = AttackValues.getData (this.chacter, int.Parse (this.rst [0]));
			Vector3 newvaluec = AttackValues.getData (this.chacter, int.Parse (this.rst [0]) + 1);
			ug.init (UpgradeArmyTitEnmu.Coins, this.chacter, oldvaluec.x, newvaluec.x, (int)oldvaluec.y, this.gameObject);
			break;
		}
	}
}
