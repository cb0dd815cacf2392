/*
 * Drives one selectable chacter card in the army selection popup. Start gathers the card's sprites
 * and labels for tinting and fills the stats from the chacter's slot levels. It hides the card
 * when the first level is -1, and preselects it if it was in the saved Global.ChoosenArmy and the
 * popup still has room. beClick keeps isSelected in step with the toggle and tells mainContainer
 * to add or remove the chacter, passing its odds truncated to an int.
 */
using UnityEngine;
using System.Collections.Generic;

public class ChooseItems : MonoBehaviour
{

	public Chacter chacter;
	public UISprite ico;
	public UISprite mico;
	public UILabel ATKvalue;
	public UILabel DEFvalue;
	public UILabel HPvalue;
	public UILabel SPDvalue;
	public UILabel CRIvalue;
	public UILabel gailvValue;
	public UISprite gallvtiao;
	public UIToggle clickChoose;
	public bool isSelected;
	public float gailv;
	public List<UISprite> allchild = new List<UISprite> ();
	public List<UILabel> allLabel = new List<UILabel> ();
	public ChooseArmyTit mainContainer;
	public Material shaderNormal;
	public Material shaderGray;

	// Use this for initialization
	void Start ()
	{
		foreach (Transform allc in GetComponentsInChildren<Transform>()) {
			UISprite sp = allc.gameObject.GetComponent<UISprite> ();
			// The gougou sprite and the GailvLabel label are left out, so setGary and setNormal
			// never recolor them.
			if (sp != null && allc.gameObject.name != "gougou") {
				this.allchild.Add (sp);
			}
			UILabel lb = allc.gameObject.GetComponent<UILabel> ();
			if (lb != null && allc.gameObject.name != "GailvLabel") {
				this.allLabel.Add (lb);
			}
		}
		this.ico.spriteName = chacter.ToString () + "Ico";
		this.mico.spriteName = "Gem_" + chacter.ToString ();
		string[] rst = Global.CharactersSlot [this.chacter.ToString ()].ToString ().Split (',');
		if (rst.Length > 0) {
			// When the first level is -1, the card hides itself and the rest of Start is skipped,
			// so it is never preselected.
			if(int.Parse(rst[0])==-1){
				this.gameObject.SetActive(false);
				return;
			}
			this.ATKvalue.text = AttackValues.getData (this.chacter, int.Parse (rst [0])).x.ToString ();
			this.DEFvalue.text = DefenseValues.getData (this.chacter, int.Parse (rst [1])).x.ToString ();
			this.HPvalue.text = HPValues.getData (this.chacter, int.Parse (rst [2])).x.ToString ();
			this.SPDvalue.text = SpeedValues.getData (this.chacter, int.Parse (rst [3])).x.ToString ();
			this.CRIvalue.text = CRIValues.getData (this.chacter, int.Parse (rst [4])).x.ToString () + "%";
			this.gailv = gailvValues.getData (this.chacter, int.Parse (rst [5])).x;
			// Uses the same 40 percent full scale as the army rows: odds of 10 gives a fillAmount
			// of 0.25.
			this.gallvtiao.fillAmount = gailv / 40;
			this.gailvValue.text = gailv.ToString () + "%";
		}

		// canAdd(true) is the start-time check; a saved chacter that no longer fits is shown
		// unselected and grayed.
		if (Global.ChoosenArmy.Contains (chacter.ToString ()) && mainContainer.canAdd (true)) {
			isSelected = true;
			clickChoose.value = true;
			mainContainer.addarmy (chacter, (int)this.gailv);
			setNormal ();
		} else {
			isSelected = false;
			clickChoose.value = false;
			setGary ();
		}
	}

	public void setGary ()
	{
		foreach (UISprite sprite in this.allchild) {
			sprite.color = new Color (0.4f, 0.01f, 0.4f, 1f);
		}
		foreach (UILabel label in this.allLabel) {
			label.color = Color.gray;
		}

	}

	public void setNormal ()
	{
		foreach (UISprite sprite in this.allchild) {
			sprite.color = Color.white;
		}
		foreach (UILabel label in this.allLabel) {
			label.color = new Color32(255,255,0,255);
		}
		
	}

	public void beClick ()
	{
		iTween.PunchScale (this.gameObject, new Vector3 (0.1f, 0.1f, 0.1f), 0.6f);
		// Acts only when isSelected disagrees with the toggle value; when they match, the click
		// only plays the punch scale.
		if (this.isSelected && this.isSelected!=this.clickChoose.value) {
			this.clickChoose.GetComponent<UIWidget>().alpha=1;
			this.clickChoose.value=false;
			this.isSelected = false;
			this.mainContainer.removerarmy (this.chacter, (int)this.gailv);
			NGUITools.PlaySound (Global.ADO_Click);
			this.setGary ();
		} else if (!this.isSelected  && this.isSelected!=this.clickChoose.value) {
			if (this.mainContainer.canAdd ()) {
				this.clickChoose.GetComponent<UIWidget>().alpha=1;
				this.clickChoose.value=true;
				this.isSelected = true;
				this.mainContainer.addarmy (this.chacter, (int)this.gailv);
				NGUITools.PlaySound (Global.ADO_Click);
				this.setNormal ();
				AudioSourceScript.Audiolib.playOutSounds (this.chacter, 0);
			} else {
				// When there is no room, the toggle is turned back off and its widget faded to
				// near-zero alpha; the selecting branches restore alpha to 1.
				this.clickChoose.GetComponent<UIWidget>().alpha=0.01f;
				this.clickChoose.value=false;
			}
		}


		
	}
}
