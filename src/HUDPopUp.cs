using UnityEngine;
using System.Collections;

public class HUDPopUp : MonoBehaviour {
	public tk2dTextMesh txt;

	// Shows "+amount" for a second. variant picks nothing here: the tree names no styles to pick from.
	public void display(int amount,int variant){
		txt.text = "+" + amount.ToString();
		txt.gameObject.SetActive(true);
		StopCoroutine("dohide");
		StartCoroutine("dohide");
	}

	IEnumerator dohide(){
		yield return new WaitForSeconds(1f);
		txt.gameObject.SetActive(false);
	}
}
