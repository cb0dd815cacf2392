/*
 * Tab button for the upgrade screen. Start sets the localized caption for its menu type.
 * setSelected swaps between the normal and highlighted backgrounds, and when selected it moves,
 * enlarges and brightens the caption.
 */
using UnityEngine;

public class UpgradeMenuBtn : MonoBehaviour {

	public UpgradeMenuenum menuTpye;
	public UILabel menuTxt;
	public GameObject bg,selectedbg;

	// Use this for initialization
	void Start () {
		if (menuTpye == UpgradeMenuenum.Army) {
			menuTxt.text = Localization.Get("ArmyText");
			menuTxt.color = new Color32 (251,255,0,255);
		} else if (menuTpye == UpgradeMenuenum.Camp) {
			menuTxt.text = Localization.Get("CampText");
			menuTxt.color = new Color32 (233,236,0,255);
		}else if (menuTpye == UpgradeMenuenum.Items) {
			menuTxt.text = Localization.Get("ItemsText");
			menuTxt.color = new Color32 (233,236,0,255);
		}
			
	}
	
	/// <summary>
	/// Selected uses font size 32 and colour (251,255,0); unselected restores size 28, colour
	/// (233,236,0) and the resting position.
	/// </summary>
	public void setSelected(bool isSelected){
		if (isSelected) {
			bg.SetActive(false);
			selectedbg.SetActive(true);
			menuTxt.transform.localPosition = new Vector3(-10,-17,0);
			menuTxt.fontSize = 32;
			menuTxt.color = new Color32(251,255,0,255);
		} else {
			bg.SetActive(true);
			selectedbg.SetActive(false);

			menuTxt.transform.localPosition = new Vector3(-4.400002f,-10.5f,0);
			menuTxt.fontSize = 28;
			menuTxt.color = new Color32(233,236,0,255);

		}
	}
}
