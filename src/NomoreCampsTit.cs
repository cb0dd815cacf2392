/*
 * Like the other popups, it takes over input by disabling every UICamera and raising its own. It
 * also sets Global.isUI and blurs the background. A coroutine polls every 0.2 s. It copies the
 * remaining-time text from the object named retimeShow and closes the popup once the Life count is
 * above zero. Closing restores the deepest remaining camera and destroys the popup.
 */
using UnityEngine;
using System.Collections;

public class NomoreCampsTit : MonoBehaviour {
	public UIWidget container;
	public UICamera uic;
	UICamera[] Array;

	float max=0;
	Camera uca;
	public GameObject retimeShow;
	public UILabel tm;
	void Awake(){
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
		Global.isUI = true;
		LeanTween.scale(container.gameObject,new Vector3(1.0f,1.0f,1.0f),0.2f).setEase(LeanTweenType.easeOutBack);
		NGUITools.PlaySound(Global.ADO_menuERR);
		StartCoroutine ("checker");
		Global.blurBg ();
	}
	IEnumerator checker(){
		while (true) {
			// The lookup is retried on each poll until the object exists.
			if(retimeShow==null)
			retimeShow =GameObject.Find("retimeShow");
			if(retimeShow!=null)
				tm.text=retimeShow.GetComponent<UILabel>().text;
			if(int.Parse(Global.GetItems10(ItemsEnum.Life))>0)
			{
				// Stopping the poll here makes close run once, not every 0.2 s until the object is
				// destroyed.
				StopCoroutine("checker");
				close();
			}
			yield return new WaitForSeconds(0.2f);
		}

	}
	public void close()
	{
		NGUITools.PlaySound(Global.ADO_menuCancel);
		closeTit ();
	}
	void closeTit()
	{
		LeanTween.scale (container.gameObject, new Vector3 (0.0f, 0.0f, 1f), 0.2f).setEase (LeanTweenType.easeInBack).setOnComplete (Behitdone);
		// The blur is lifted when the scale-out starts, not when it ends.
		Global.blurBgCancen ();
	}
	void Behitdone()
	{
		container.gameObject.SetActive (false);
		uic.GetComponent<Camera> ().depth = -1;
		float maxV = -1;
		UICamera maxI = null;
		foreach (UICamera c in Array) {
			if (c != null && c.gameObject.GetInstanceID () != this.gameObject.GetInstanceID () && maxV < c.GetComponent<Camera> ().depth) {
				maxV = c.GetComponent<Camera> ().depth;
				maxI = c;
			}
			
		} 
		if (maxV == -1 && JMFUtils.gm != null) {
			
			JMFUtils.gm.isGameUIZhanting = false;
		}
		if (maxI != null)
			maxI.enabled = true;
		Global.isUI=false;
		Destroy (this.gameObject);
	}
}
