/*
 * Shows and grants a newly unlocked item. Start disables every UICamera and raises this popup's
 * camera above them before growing the panel in. init, called by the opener, shows the item's
 * level-0 stats and grants the item if it is at level -1. close shrinks the panel, then Behitdone
 * re-enables one earlier camera, loads the scene named in loading.nextSense and destroys the
 * popup.
 */
using UnityEngine;

public class UnlockItemsTit : MonoBehaviour {

	public ItemsEnum thisItem;
	public UILabel chacterName;
	public UISprite ico;
	public UILabel desc;
	public UIWidget container;

	public UILabel atktxt;
	public UILabel deftxt;
	public UISprite atkico;
	public UISprite criico;

	public UICamera uic;
	private UICamera[] Array;
	private float max = 0;
	private Camera uca;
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
		// max begins at 0, so cameras at depths 0 and 2 give this camera depth 3, and cameras with
		// only negative depths still give it 1.
		uca.depth = max + 1;

		
		LeanTween.scale(container.gameObject,new Vector3 (1,1,1),0.2f).setEase(LeanTweenType.easeOutBack);
	}

	public void init(ItemsEnum thisitem){		
        NGUITools.PlaySound(AudioSourceScript.Audiolib.unlockSd);
		thisItem = thisitem;
		chacterName.text = Localization.Get(thisItem.ToString());
		ico.spriteName = thisItem.ToString() + "Ico";
		desc.text = Localization.Get (thisItem.ToString() + "des");


		atktxt.text = ItemsValues.getData (thisItem,0).attackValue.ToString();
		deftxt.text = ItemsValues.getData (thisItem,0).stime.ToString();

		// Only an item at level -1 is granted: its slot field becomes "0", the slot is saved, and
		// 5 is added to its count.
		if (Global.getItemsNowLv (thisItem) == -1) {
			string str = Global.CharactersSlot ["Items"].ToString ();
		
			string[] strvalues = str.Split (',');

			switch (thisItem) {
			case ItemsEnum.ItemsGodsFinger:
				strvalues [0] = "0";			
				break;
			case ItemsEnum.ItemsHeartOfAngel:
				strvalues [2] = "0";
				atkico.spriteName = "HPIcoAdd";
				atktxt.text = ItemsValues.getData (thisItem,0).attackValue.ToString() + "%";
				criico.gameObject.SetActive(false);

				break;
			case ItemsEnum.ItemsBugle:
				strvalues [1] = "0";
				atkico.spriteName = "SPDIcoAdd";
				// Shows the multiplier as a percentage gain, so 1.5 reads as 50%.
				atktxt.text = ((ItemsValues.getData (thisItem,0).attackValue - 1) * 100).ToString() + "%";
				break;
				
			case ItemsEnum.ItemsSpartansouls:
				strvalues [3] = "0";
				atkico.spriteName = "AttackIcoAdd";
				atktxt.text = ((ItemsValues.getData (thisItem,0).attackValue - 1) * 100).ToString() + "%";
				break;
				
			case ItemsEnum.ItemsBoulder:
				strvalues [4] = "0";	
				criico.gameObject.SetActive(false);
				break;
			default :
				break;
			}

			// Rebuilt from five fields in the order GodsFinger, Bugle, HeartOfAngel, Spartansouls,
			// Boulder, so the stored string needs at least five.
			Global.CharactersSlot ["Items"] = strvalues [0] + "," + strvalues [1] + "," + strvalues [2] + "," + strvalues [3] + "," + strvalues [4];
			ES2.Save (Global.CharactersSlot, "Global.png?tag=CharactersSlot" + IndexGreatUUID.jiamistr);
			Global.AddItemsCount (thisItem,5);
		}
	}

	public void close(){		
		NGUITools.PlaySound(Global.ADO_menuCancel);	
		closeTit ();
		
	}

	void closeTit(){
		LeanTween.scale(container.gameObject,new Vector3 (0,0,1),0.2f).setEase(LeanTweenType.easeInBack).setOnComplete (Behitdone);
	}

	void Behitdone(){
		
		container.gameObject.SetActive (false);		
		uic.GetComponent<Camera>().depth = -1;
		float tdepth = -1;
		UICamera maxdepth = null;
		// Starting at -1 with a strict test skips this popup's camera, which is now at -1. Only
		// the deepest remaining camera is re-enabled; with cameras at depths 2 and 0, the one at 2
		// is chosen.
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
		Application.LoadLevel (loading.nextSense);
		Destroy (gameObject);
	}
}
