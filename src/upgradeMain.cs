/*
 * Root of the upgrade screen, with Army, Camp and Items tabs. Start opens the Army tab without a
 * click sound, may spawn a tutorial, switches in looping map music when effects are on, and stores
 * its camera in Global.PazzleCam. setMainMenu keeps exactly one tab selected and one container
 * active. back and buyCoins open the loading and shop prefabs.
 */
using UnityEngine;

public class upgradeMain : MonoBehaviour {

	public UpgradeMenuBtn armyBtn,campBtn,itemBtn;
	public GameObject armyContainer,campContainer,itemContainer;
	public UIScrollView scview;
	private AudioSource _AudioSource;
	public Camera upcam;
	// Use this for initialization
	void Awake () {
		name = name.Replace ("(Clone)", string.Empty);
	}
	void Start () {


		setMainMenu (UpgradeMenuenum.Army, true);

		// The teach4 tutorial appears only while both the current level and the unlocked level are
		// 3.
		if (Global.LevelNow == 3 && Global.LevelUnlock == 3) {
			Instantiate(Resources.Load("other/teach4"));
		}


		_AudioSource = GameObject.Find ("AudioSource").GetComponent<AudioSource> ();

		if (Global.MusicEff && _AudioSource.clip != _AudioSource.GetComponent<AudioSourceScript>().map_music) {
			iTween.AudioTo (_AudioSource.gameObject,0.5f,1,0.5f);
			_AudioSource.clip = _AudioSource.GetComponent<AudioSourceScript>().map_music;
			_AudioSource.Play ();
			_AudioSource.loop = true;
		}

		Global.PazzleCam = upcam;

	}

	public void setMainMenu(UpgradeMenuenum mu,bool hasSd = false){
		if(!hasSd)NGUITools.PlaySound(Global.ADO_Click);
		switch (mu) {
			case UpgradeMenuenum.Army:
			armyBtn.setSelected (true);
			campBtn.setSelected (false);
			itemBtn.setSelected (false);
			armyContainer.SetActive(true);
			campContainer.SetActive(false);
			itemContainer.SetActive(false);
				break;
			case UpgradeMenuenum.Camp:
			armyBtn.setSelected (false);
			campBtn.setSelected (true);
			itemBtn.setSelected (false);
			armyContainer.SetActive(false);
			campContainer.SetActive(true);
			itemContainer.SetActive(false);
				break;
			case UpgradeMenuenum.Items:
			armyBtn.setSelected (false);
			campBtn.setSelected (false);
			itemBtn.setSelected (true);
			armyContainer.SetActive(false);
			campContainer.SetActive(false);
			itemContainer.SetActive(true);
				break;
		}
		// Resets the scroll view so the newly shown container starts at its beginning.
		scview.ResetPosition();
	}
	
	public void back(){
		NGUITools.PlaySound(Global.ADO_Click);
		// Set before the loading prefab is created, since the scene to load is read from
		// loading.nextSense.
		loading.nextSense = "map";
		Instantiate (Resources.Load ("loading"));
	}

	public void buyCoins(){
			
		NGUITools.PlaySound(Global.ADO_Click);
			
			
		shop buyUI = ((GameObject)Instantiate(Resources.Load("UI/shop"))).GetComponent <shop>();
		buyUI.shopType = 0;
	}

}
