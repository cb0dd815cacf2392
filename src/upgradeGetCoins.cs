/*
 * Keeps the attached UILabel showing the coin balance with thousands separators, refreshing every
 * 0.3 seconds while the object is active.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class upgradeGetCoins : MonoBehaviour {

	UILabel cos;
	// Use this for initialization
	void Start () {
		cos = GetComponent<UILabel> ();
		StartCoroutine ("getcoins");		
	}

	IEnumerator getcoins(){
		while (true) {
			cos.text = int.Parse(Global.GetItems10(ItemsEnum.bsc)).ToString ("#,##0");			
			yield return new WaitForSeconds (0.3f);
		}
	}
}
