/*
 * Fades the cover in over one second, then loads the loading scene; nextSense names the scene
 * opened afterward.
 */
using UnityEngine;
using System.Collections;

public class loading : MonoBehaviour {
	public UIWidget cot;
	public static string nextSense;
	
	void Start () {
		TweenAlpha.Begin(cot.gameObject,1f,1f);
		StartCoroutine("wt");
	}
	
	IEnumerator wt() {
		yield return new WaitForSeconds (1f);
		Application.LoadLevel("loading");
	}
}
