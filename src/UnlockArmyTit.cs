/*
 * A popup announcing a newly unlocked character. It takes over input like the other popups by
 * disabling every UICamera and raising its own. init fills in the name, icon, description and
 * level-0 stats. init also marks the character as unlocked in Global.CharactersSlot and saves that
 * table with ES2. On close, after the scale-out, the deepest remaining camera is re-enabled and
 * loading.nextSense is loaded.
 */
using UnityEngine;

public class UnlockArmyTit : MonoBehaviour {
	public Chacter thischacter;
	public UILabel chacterName;
	public UISprite ico;
	public UILabel desc;
	public UIWidget container;
	public UILabel atktxt;
	public UILabel deftxt;
	public UILabel hptxt;
	public UILabel spdtxt;
	public UILabel critxt;
	public UILabel oddstxt;
	public UISprite atkico;
	public UISprite criico;
	public UICamera uic;
	UICamera[] Array;
	float max=0;
	Camera uca;
	void Awake(){
		gameObject.name=gameObject.name.Replace("(Clone)",string.Empty);
		container.transform.localScale=new Vector3(0.01f,0.01f,0.01f);
	}
	void Start () {
		Array = GameObject.FindObjectsOfType (typeof(UICamera)) as UICamera[];
				foreach (UICamera c in Array) {
						if (c.GetComponent<Camera> ().depth > max)
								max = c.GetComponent<Camera> ().depth;
						c.enabled = false;
				}
				uic.enabled = true;
				uca = uic.GetComponent<Camera> ();
				uca.depth = max + 1;
		LeanTween.scale(container.gameObject,new Vector3(1.0f,1.0f,1.0f),0.2f).setEase(LeanTweenType.easeOutBack);

	}
	public void init(Chacter chacter)
	{
		NGUITools.PlaySound(AudioSourceScript.Audiolib.unlockSd);
		thischacter = chacter;
		chacterName.text = Localization.Get(thischacter.ToString());
		ico.spriteName=chacter.ToString()+"Ico";
		desc.text=Localization.Get(thischacter.ToString()+"Desc");
		string tep=Global.CharactersSlot[chacter.ToString()].ToString();
		// Every "-1" in the stored string becomes "0". For example, "-1" turns into "0".
		tep=tep.Replace("-1","0");
		Global.CharactersSlot[chacter.ToString()]=tep;
		// The whole CharactersSlot dictionary is written under this tag, not just the changed
		// entry.
		ES2.Save(Global.CharactersSlot,"Global.png?tag=CharactersSlot"+IndexGreatUUID.jiamistr); 
		Debug.Log(tep);
		// The stats shown are the x component of each table's level-0 entry.
		atktxt.text=AttackValues.getData(chacter,0).x.ToString();
		deftxt.text=DefenseValues.getData(chacter,0).x.ToString();
		hptxt.text=HPValues.getData(chacter,0).x.ToString();
		spdtxt.text=SpeedValues.getData(chacter,0).x.ToString();
		critxt.text=CRIValues.getData(chacter,0).x.ToString()+"%";
		oddstxt.text=gailvValues.getData(chacter,0).x.ToString()+"%";
		// Archers and Wizards hide the crit icon. Warlock hides it too and also shows its attack
		// value with the HP icon.
		if(chacter==Chacter.Archers||chacter==Chacter.Wizards)
				criico.gameObject.SetActive(false);
		else if(chacter==Chacter.Warlock)
		{
				criico.gameObject.SetActive(false);
				atkico.spriteName="HPIcoAdd";
				
		}
	}
	public void close()
	{
		NGUITools.PlaySound(Global.ADO_menuCancel);
		closeTit ();
	}
	void closeTit()
	{
		LeanTween.scale(container.gameObject,new Vector3(0.0f,0.0f,1f),0.2f).setEase(LeanTweenType.easeInBack).setOnComplete(Behitdone);
	}
	void Behitdone()
	{
			container.gameObject.SetActive (false);
			uic.GetComponent<Camera>().depth=-1;
			float maxV = -1;
			UICamera maxI = null;
			foreach (UICamera c in Array) {
			if (c != null && c.gameObject.GetInstanceID () != this.gameObject.GetInstanceID () && maxV < c.GetComponent<Camera> ().depth) {
							maxV = c.GetComponent<Camera> ().depth;
							maxI = c;
					}
			} 
			if (maxV == -1 && JMFUtils.gm!=null) {
			
			JMFUtils.gm.isGameUIZhanting=false;
			}
			if (maxI != null)
					maxI.enabled = true;
			Global.isUI=false;
			// Unlike the other popups, closing this one also moves on to the scene named in
			// loading.nextSense.
			Application.LoadLevel (loading.nextSense);
			Destroy (this.gameObject);
	}
}
