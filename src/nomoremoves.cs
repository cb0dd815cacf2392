/*
 * Pops the content in, fills the jindutiao sprite from 0 to 1 over three seconds, then shrinks the
 * content and destroys the whole object.
 */
using UnityEngine;
using System.Collections;

public class nomoremoves : MonoBehaviour {
	public UISprite jindutiao;
	public GameObject contet;
	// Use this for initialization
	void Start () {
		contet.transform.localScale=Vector3.zero;
		LeanTween.scale(contet.gameObject,Vector3.one,0.2f).setEase(LeanTweenType.easeOutBack);
		iTween.ValueTo(gameObject,iTween.Hash("from",0.0f,"to",1.0f,"time",3,"onupdate","doalpha"));
		Object.Destroy(gameObject,4f);
		StartCoroutine("dostart");
	}
	IEnumerator dostart()
	{
		// The 0.1-second shrink ends at 2.9 seconds, just before the fill finishes at 3 and the
		// destroy at 4.
		yield return new WaitForSeconds(2.8f);
		LeanTween.scale(contet.gameObject,Vector3.zero,0.1f).setEase(LeanTweenType.easeInBack);
	}
	void doalpha(float val)
	{
		jindutiao.fillAmount=val;
	}
}
