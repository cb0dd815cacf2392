/*
 * Shows the top bar once more than two levels are unlocked and refreshes its coin and life labels
 * every second. Its buttons load other scenes through the loading prefab or open the shop.
 */
using UnityEngine;
using System.Collections;

public class topUI : MonoBehaviour {
	public UILabel conisTxt;
	public UILabel campTxt;

	public Camera uitopcam;
	// Use this for initialization
	void Start () {
		if(Global.LevelUnlock<=2)
		{
			this.gameObject.SetActive(false);
		}
		else
		{
			StartCoroutine("refresh");
		}
		// Set whether or not the bar is hidden.
		Global.PazzleCam=uitopcam;
	}
	public void goUpdgrade()
	{
		NGUITools.PlaySound(Global.ADO_Click);
		loading.nextSense="upgrade";
		Instantiate(Resources.Load<GameObject>("loading"));
	}
	IEnumerator refresh() {
		while(true)
		{
			getDemAndLife();
			yield return new WaitForSeconds(1f);
		}
	}
	public void getDemAndLife()
	{
		// The coin count must parse as an integer; it is shown with separators, so "1200000"
		// becomes "1,200,000".
		conisTxt.text=int.Parse(Global.GetItems10(ItemsEnum.bsc)).ToString("#,##0");
		campTxt.text=Global.GetItems10(ItemsEnum.Life).ToString();
	}
	public void backtoIndex()
	{
		NGUITools.PlaySound(Global.ADO_Click);
		loading.nextSense="index";
		Instantiate(Resources.Load<GameObject>("loading"));
	}
	public void buyCoins()
	{
		NGUITools.PlaySound(Global.ADO_Click);
		shop snt=((GameObject)Instantiate(Resources.Load("UI/shop"))).GetComponent<shop>();
		// Set right after Instantiate, before shop's Start reads it: 0 lists coin packs, 1 lists
		// life packs.
		snt.shopType=0;
	}
	public void buyCamps()
	{
		NGUITools.PlaySound(Global.ADO_Click);
		shop snt=((GameObject)Instantiate(Resources.Load("UI/shop"))).GetComponent<shop>();
		snt.shopType=1;
	}
}
