/*
 * Fills one army upgrade row for a single chacter: Start uses Global.checkUnlock to choose between
 * a locked placeholder and the stat panel. setdata splits the chacter's comma-separated level
 * string from Global.CharactersSlot into rst. Each level goes through its values table, which
 * returns a Vector3: x is shown, z caps the level bar and the add button, and y is passed as an
 * integer to the upgrade popup. The doUpgrade methods reuse the cached rst, so setdata must have
 * run first. Each opens a fresh UpgradeArmyTit popup with the current and next-level values and
 * this row's GameObject.
 */
using UnityEngine;

public class ArmyItems : MonoBehaviour
{
	
	public Chacter chacter;
	public LEVELContainer ATKlevelContainer;
	public LEVELContainer DEFlevelContainer;
	public LEVELContainer HPlevelContainer;
	public LEVELContainer SPDlevelContainer;
	public LEVELContainer CRIlevelContainer;
	public UISprite ico;
	public UILabel Chactername;
	public UISprite marchIco;
	public UILabel ATKTxt;
	public UILabel DEFTxt;
	public UILabel HPTxt;
	public UILabel SPDTxt;
	public UILabel CRITxt;
	public UILabel OddsTxt;
	public UILabel ATKvalue;
	public UILabel DEFvalue;
	public UILabel HPvalue;
	public UILabel SPDvalue;
	public UILabel CRIvalue;
	public UILabel Oddsvalue;
	public UISprite OddsTiao;
	/// <summary>
	/// Odds bar width as laid out in the scene, captured once in Start. setdata scales from this
	/// value rather than from the current width, so calling setdata again does not shrink the bar
	/// step by step.
	/// </summary>
	private float originOddsWidth;

	public GameObject unlockcontent;
	public UILabel lockatTxt;
	/// <summary>
	/// The add buttons are looked up by child name in Start, and only on the unlocked path; setdata
	/// hides them, so it relies on the unlocked Start having run.
	/// </summary>
	private GameObject ATKadBtn;
	private GameObject DEFadBtn;
	private GameObject HPadBtn;
	private GameObject SPDadBtn;
	private GameObject CRIadBtn;
	public UISprite CriIco;
	public UISprite ATKIco;
	private Vector3 vec;
	/// <summary>
	/// rsr holds the raw slot string and rst its comma-split parts, indexed 0 ATK, 1 DEF, 2 HP, 3
	/// SPD, 4 CRI and 5 odds, as read by setdata and the doUpgrade methods.
	/// </summary>
	private string rsr;
	private string[] rst;
	// Use this for initialization
	void Start ()
	{
		int result = Global.checkUnlock (chacter);
		// A result of -1 means unlocked; any other value is shown as the stage that unlocks the
		// row.
		if (result == -1) {
			this.lockatTxt.gameObject.SetActive (false);
			this.unlockcontent.gameObject.SetActive (true);
			this.originOddsWidth = this.OddsTiao.width;
			this.ATKadBtn = this.unlockcontent.transform.FindChild ("ATKAddBtn").gameObject;
			this.DEFadBtn = this.unlockcontent.transform.FindChild ("DEFAddBtn").gameObject;
			this.HPadBtn = this.unlockcontent.transform.FindChild ("HPAddBtn").gameObject;
			this.SPDadBtn = this.unlockcontent.transform.FindChild ("SPDAddBtn").gameObject;
			// The CRI add button sits under CriIco rather than unlockcontent, so hiding CriIco
			// also hides this button.
			this.CRIadBtn = this.CriIco.transform.FindChild ("CRIAddBtn").gameObject;
			this.setdata ();
		} else {
			this.unlockcontent.gameObject.SetActive (false);
			this.lockatTxt.gameObject.SetActive (true);
			// Locked rows reuse ico as a fixed 60x60 lock sprite in place of the chacter icon.
			this.ico.spriteName = "lock";
			this.ico.width = 60;
			this.ico.height= 60;
			this.lockatTxt.text = Localization.Get ("unlockat") + " Stage " + result;
		}

	}

	public void setdata ()
	{
		this.ATKTxt.text = Localization.Get ("ATKtxt") + ":";
		this.DEFTxt.text = Localization.Get ("DEFtxt") + ":";
		this.HPTxt.text = Localization.Get ("HPtxt") + ":";
		this.SPDTxt.text = Localization.Get ("SPDtxt") + ":";
		this.CRITxt.text = Localization.Get ("CRItxt") + ":";
		this.OddsTxt.text = Localization.Get ("Oddstxt") + ":";
		this.Chactername.text = Localization.Get (this.chacter.ToString ());
		this.ico.spriteName = this.chacter.ToString () + "Ico";
		this.marchIco.spriteName = "Gem_" + this.chacter.ToString ();
		// The entry is looked up by the enum name. The string must split into at least six parts,
		// since rst[5] is read below, and each part must parse as an int.
		this.rsr = Global.CharactersSlot [this.chacter.ToString ()].ToString ();
		this.rst = rsr.Split (',');
		this.vec = AttackValues.getData (this.chacter, int.Parse (this.rst [0]));
		this.ATKlevelContainer.setLevelTiao (int.Parse (this.rst [0]), (int)this.vec.z);
		this.ATKvalue.text = this.vec.x.ToString ();
		// The add button is hidden once the next level would reach z. For example, level 4 with a
		// z of 5 gives 5 >= 5, so no upgrade is offered, while level 3 keeps the button.
		if (int.Parse (this.rst [0]) + 1 >= (int)this.vec.z) {
			this.ATKadBtn.SetActive (false);
		}
		this.vec = DefenseValues.getData (this.chacter, int.Parse (this.rst [1]));
		this.DEFlevelContainer.setLevelTiao (int.Parse (this.rst [1]), (int)this.vec.z);
		this.DEFvalue.text = this.vec.x.ToString ();
		if (int.Parse (this.rst [1]) + 1 >= (int)this.vec.z) {
			this.DEFadBtn.SetActive (false);
		}
		this.vec = HPValues.getData (this.chacter, int.Parse (this.rst [2]));
		this.HPlevelContainer.setLevelTiao (int.Parse (this.rst [2]), (int)this.vec.z);
		this.HPvalue.text = this.vec.x.ToString ();
		if (int.Parse (this.rst [2]) + 1 >= (int)this.vec.z) {
			this.HPadBtn.SetActive (false);
		}
		this.vec = SpeedValues.getData (this.chacter, int.Parse (this.rst [3]));
		this.SPDlevelContainer.setLevelTiao (int.Parse (this.rst [3]), (int)this.vec.z);
		this.SPDvalue.text = this.vec.x.ToString ();
		if (int.Parse (this.rst [3]) + 1 >= (int)this.vec.z) {
			this.SPDadBtn.SetActive (false);
		}
		this.vec = CRIValues.getData (this.chacter, int.Parse (this.rst [4]));
		this.CRIlevelContainer.setLevelTiao (int.Parse (this.rst [4]), (int)this.vec.z);
		this.CRIvalue.text = this.vec.x.ToString () + "%";
		if (int.Parse (this.rst [4]) + 1 >= (int)this.vec.z) {
			this.CRIadBtn.SetActive (false);
		}
		this.vec = gailvValues.getData (this.chacter, int.Parse (this.rst [5]));
		this.Oddsvalue.text = this.vec.x.ToString () + "%";
		// These three chacters show no CRI block, which also removes the CRI add button nested
		// under CriIco.
		if (this.chacter == Chacter.Archers || this.chacter == Chacter.Warlock || this.chacter == Chacter.Wizards) {
			this.CriIco.gameObject.SetActive (false);
		}
		// Warlock's first stat is presented as healing: the label and icon change here, and
		// doUpgradeATK sends the Heal kind for the same values.
		if (this.chacter == Chacter.Warlock) {
			this.ATKTxt.text = Localization.Get ("HealTxt") + ":";
			this.ATKIco.spriteName = "HPIcoAdd";
		}
		// vec still holds the odds data read above, so this line must stay after the gailvValues
		// call with no other getData in between. The bar is full at 40 percent: odds of 10 with an
		// original width of 200 gives (10/40)*200 = 50.
		this.OddsTiao.width = (int)((this.vec.x / 40f) * this.originOddsWidth);
	}

	public void doUpgradeATK ()
	{
		// A new popup is built from the Resources prefab on every click. It receives the value at
		// the current and next level, the current level's y as an int, and this row's GameObject.
		NGUITools.PlaySound (Global.ADO_Click);
		GameObject Ugaobj = (GameObject)GameObject.Instantiate (Resources.Load ("UI/UpgradeArmyTit"));
		UpgradeArmyTit ug = Ugaobj.GetComponent<UpgradeArmyTit> ();
		Vector3 oldvalue = AttackValues.getData (this.chacter, int.Parse (this.rst [0]));
		Vector3 newvalue = AttackValues.getData (this.chacter, int.Parse (this.rst [0]) + 1);
		if (this.chacter == Chacter.Warlock) {
			// Warlock uses the Heal kind to match the relabelled ATK row set in setdata.
			ug.init (UpgradeArmyTitEnmu.Heal, this.chacter, oldvalue.x, newvalue.x, (int)oldvalue.y, this.gameObject);
		} else {
			ug.init (UpgradeArmyTitEnmu.ATK, this.chacter, oldvalue.x, newvalue.x, (int)oldvalue.y, this.gameObject);
		}
	}
	
	public void doUpgradeDEF ()
	{
		NGUITools.PlaySound (Global.ADO_Click);
		GameObject Ugaobj = (GameObject)GameObject.Instantiate (Resources.Load ("UI/UpgradeArmyTit"));
		UpgradeArmyTit ug = Ugaobj.GetComponent<UpgradeArmyTit> ();
		// Same flow as doUpgradeATK, using the DEF level in rst[1].
		Vector3 oldvalue = DefenseValues.getData (this.chacter, int.Parse (this.rst [1]));
		Vector3 newvalue = DefenseValues.getData (this.chacter, int.Parse (this.rst [1]) + 1);
		ug.init (UpgradeArmyTitEnmu.DEF, this.chacter, oldvalue.x, newvalue.x, (int)oldvalue.y, this.gameObject);
	}
	
	public void doUpgradeHP ()
	{
		NGUITools.PlaySound (Global.ADO_Click);
		GameObject Ugaobj = (GameObject)GameObject.Instantiate (Resources.Load ("UI/UpgradeArmyTit"));
		UpgradeArmyTit ug = Ugaobj.GetComponent<UpgradeArmyTit> ();
		Vector3 oldvalue = HPValues.getData (this.chacter, int.Parse (this.rst [2]));
		Vector3 newvalue = HPValues.getData (this.chacter, int.Parse (this.rst [2]) + 1);
		ug.init (UpgradeArmyTitEnmu.HP, this.chacter, oldvalue.x, newvalue.x, (int)oldvalue.y, this.gameObject);
	}
	
	public void doUpgradeSPD ()
	{
		NGUITools.PlaySound (Global.ADO_Click);
		GameObject Ugaobj = (GameObject)GameObject.Instantiate (Resources.Load ("UI/UpgradeArmyTit"));
		UpgradeArmyTit ug = Ugaobj.GetComponent<UpgradeArmyTit> ();
		Vector3 oldvalue = SpeedValues.getData (this.chacter, int.Parse (this.rst [3]));
		Vector3 newvalue = SpeedValues.getData (this.chacter, int.Parse (this.rst [3]) + 1);
		ug.init (UpgradeArmyTitEnmu.SPD, this.chacter, oldvalue.x, newvalue.x, (int)oldvalue.y, this.gameObject);
	}
	
	public void doUpgradeCRI ()
	{
		NGUITools.PlaySound (Global.ADO_Click);
		GameObject Ugaobj = (GameObject)GameObject.Instantiate (Resources.Load ("UI/UpgradeArmyTit"));
		UpgradeArmyTit ug = Ugaobj.GetComponent<UpgradeArmyTit> ();
		Vector3 oldvalue = CRIValues.getData (this.chacter, int.Parse (this.rst [4]));
		Vector3 newvalue = CRIValues.getData (this.chacter, int.Parse (this.rst [4]) + 1);
		ug.init (UpgradeArmyTitEnmu.CRI, this.chacter, oldvalue.x, newvalue.x, (int)oldvalue.y, this.gameObject);
	}
}
