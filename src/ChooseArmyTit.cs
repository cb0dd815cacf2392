/*
 * Runs the army selection popup shown before a stage. On open it takes input away from every other
 * UICamera, raises its own camera above them and tweens the panel in. ChooseItems rows call
 * addarmy, removerarmy and canAdd, which forward to slotContainer. goNext saves the chosen lineup
 * to Global.ChoosenArmy and to storage, then either slides to the item purchase panel or starts
 * loading the game scene. close shrinks both panels, and Behitdone hands input back to the highest
 * remaining camera before destroying the popup.
 */
using System;
using UnityEngine;

public class ChooseArmyTit : MonoBehaviour
{
	public UIWidget container;
	public UIWidget BuyItemContainer;
	public UILabel stageTxt;
	public UILabel stage2Txt;
	public UICamera uic;
	/// <summary>
	/// Every UICamera found in Start, kept so that Behitdone can pick one to re-enable.
	/// </summary>
	public UICamera[] Array;
	private float max;
	private Camera uca;
	public int stageID;
	public ChooseSlotContainer slotContainer;
	private AudioSource _AudioSource;

	void Awake ()
	{
		// Drops the suffix Unity adds to instantiated copies so the object keeps its prefab name.
		this.gameObject.name = this.gameObject.name.Replace ("(Clone)", string.Empty);
		this.container.transform.localScale = new Vector3 (0.01f, 0.01f, 0.01f);
		// Set in Awake so that slotContainer has the stage before Start runs.
		this.slotContainer.stageID = this.stageID;
	}
	// Use this for initialization
	void Start ()
	{
		Array = (UICamera[])FindObjectsOfType (typeof(UICamera));
		foreach (var camera in Array) {
			// max starts at 0, so the popup's camera gets a depth of at least 1; with camera
			// depths 0 and 2 it is placed at 3.
			if (camera.GetComponent<Camera> ().depth > this.max) {
				this.max = camera.GetComponent<Camera> ().depth;
			}
			camera.enabled = false;
		}
		this.uic.enabled = true;
		this.uca = this.uic.GetComponent<Camera> ();
		this.uca.depth = this.max + 1;
		LeanTween.scale (this.container.gameObject, new Vector3 (1f, 1f, 1f), 0.2f).setEase (LeanTweenType.easeOutBack);
		this.stageTxt.text = "Stage " + Global.LevelNow.ToString ();
		this.stage2Txt.text = this.stageTxt.text;
		Global.isUI = true;
		Global.CloseBanner ();
		Global.blurBg ();


	}

	public void goNext ()
	{
		Global.ChoosenArmy.Clear ();
		foreach (SelectedSlot slot in slotContainer.slotList) {
			Global.ChoosenArmy.Add (slot.chacter.ToString ());
		}
		// 保存所选英雄
		ES2.Save (Global.ChoosenArmy, "Global.png?tag=ChoosenArmy" + IndexGreatUUID.jiamistr);
		// From stage 4 on, the selection panel slides out to show the item purchase panel; earlier
		// stages go straight to the fight.
		if (Global.LevelNow > 3) {
			NGUITools.PlaySound (Global.ADO_Click);
			LeanTween.moveLocalX (this.container.gameObject, -800, 0.3f).setEase (LeanTweenType.easeInBack);
			LeanTween.moveLocalX (this.BuyItemContainer.gameObject, 0, 0.32f).setEase (LeanTweenType.easeInBack);
		}else
		goFight();
		return;


	}
	
	public void goFight ()
	{
		_AudioSource = GameObject.Find ("AudioSource").GetComponent<AudioSource> ();
		if (Global.MusicEff) {
			iTween.AudioTo (_AudioSource.gameObject, 0, 1, 0.5f);
		}
		
		NGUITools.PlaySound (Global.ADO_Click);
		NGUITools.PlaySound (AudioSourceScript.Audiolib.haojiaoSd);
		// Disables this camera so that no further clicks reach the popup while the loading prefab
		// switches to gameSense.
		this.uic.enabled = false;
		loading.nextSense = "gameSense";
		GameObject.Instantiate (Resources.Load ("loading"));
	}

	public void goBack ()
	{
		NGUITools.PlaySound (Global.ADO_Click);

		LeanTween.moveLocalX (this.container.gameObject, 0, 0.3f).setEase (LeanTweenType.easeInBack);
		LeanTween.moveLocalX (this.BuyItemContainer.gameObject, 800, 0.32f).setEase (LeanTweenType.easeInBack);
	}

	public void close ()
	{
		NGUITools.PlaySound (Global.ADO_menuCancel);
		this.closeTit ();
		Global.blurBgCancen ();
	}

	private void closeTit ()
	{
		// Only the container tween calls Behitdone; both tweens last 0.2 seconds.
		LeanTween.scale (this.container.gameObject, new Vector3 (0, 0, 1), 0.2f).setEase (LeanTweenType.easeInBack).setOnComplete (this.Behitdone);
		LeanTween.scale (this.BuyItemContainer.gameObject, new Vector3 (0, 0, 1), 0.2f).setEase (LeanTweenType.easeInBack);
	}



	void Behitdone ()
	{
		this.container.gameObject.SetActive (false);
		// Drops this camera to -1 so the search below cannot pick it, since only depths above -1
		// are taken.
		this.uic.GetComponent<Camera> ().depth = -1;
		float maxuicdpeth = -1f;
		UICamera over = null;

		foreach (var tuic in Array) {
			
			if (tuic != null && tuic.gameObject.GetInstanceID () != this.gameObject.GetInstanceID () && maxuicdpeth < tuic.GetComponent<Camera> ().depth) {
				maxuicdpeth = tuic.GetComponent<Camera> ().depth;
				over = tuic;
			}
			
			
		}
		// When no other camera above -1 is found, the game's pause flag is cleared instead. Only
		// the single highest camera is re-enabled; the others stay disabled.
		if (maxuicdpeth == -1 && JMFUtils.gm != null) {
			JMFUtils.gm.isGameUIZhanting = false;
		}
		if (over!=null) {
			over.enabled=true;
		}
		Global.isUI = false;
		Global.ShowBanner ();

		Destroy (this.gameObject);
	}

	public void addarmy (Chacter cht, int g)
	{
		slotContainer.addChacter (cht, g);
	}

	public void removerarmy (Chacter cht, int g)
	{
		slotContainer.removeChacter (cht, g);
	}

	public bool canAdd (bool isstart = false)
	{
		return this.slotContainer.canAdd (isstart);
	}
}
