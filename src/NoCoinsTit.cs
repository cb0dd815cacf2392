/*
 * A modal popup. On Start it disables every UICamera, then enables its own and puts it one depth
 * above the highest. close scales the popup out, and Behitdone re-enables the deepest remaining
 * camera from the list captured at Start. Behitdone then clears Global.isUI and destroys the
 * popup. popShop opens the shop with type 0 and leaves this popup open.
 */
using UnityEngine;


public class NoCoinsTit : MonoBehaviour {
	public UIWidget container;
	public UICamera uic;
	UICamera[] Array;
	float max=0;
	Camera uca;
	void Awake(){
		// Stripping "(Clone)" gives the instance its prefab's name.
		gameObject.name=gameObject.name.Replace("(Clone)",string.Empty);
		container.transform.localScale=new Vector3(0.01f,0.01f,0.01f);
	}
	// Use this for initialization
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
		NGUITools.PlaySound(Global.ADO_menuERR);
	}
	public void popShop()
	{
		NGUITools.PlaySound(Global.ADO_Click);
		shop gss = ((GameObject)GameObject.Instantiate (Resources.Load ("UI/shop"))).GetComponent<shop> ();
		gss.shopType = 0;
		return;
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
		// Depth -1 keeps this camera from being chosen, because the search below needs a depth
		// strictly above -1.
		uic.GetComponent<Camera>().depth=-1;
				float maxV = -1;
				UICamera maxI = null;
				foreach (UICamera c in Array) {
						if (c != null && c.gameObject.GetInstanceID () != this.gameObject.GetInstanceID () && maxV < c.GetComponent<Camera> ().depth) {
								maxV = c.GetComponent<Camera> ().depth;
								maxI = c;
						}

				} 
				// maxV is still -1 only when no other camera qualified. In that case the game-side
				// flag is cleared.
				if (maxV == -1 && JMFUtils.gm!=null) {
			
			JMFUtils.gm.isGameUIZhanting=false;
				}
				if (maxI != null)
						maxI.enabled = true;
		Global.isUI=false;
		Destroy(this.gameObject);
	}
}
