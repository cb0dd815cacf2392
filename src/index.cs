/*
 * Drives the title screen: Start switches music to the map track, picks a localized logo, places
 * it by screen aspect, starts intro tweens and caches Chartboost more-apps; button handlers play a
 * click and open the loading prefab, the options UI or the more-apps page. Scene changes go
 * through the static loading.nextSense, which must be set before the loading prefab is created.
 */
using UnityEngine;
using System.Collections;
using ChartboostSDK;

public class index : MonoBehaviour {
	private AudioSource _AudioSource;
	public UISprite thelogo;
	public GameObject footBlood;
	public UISprite RecBtn;
	public UILabel rectxt;
	public Camera indexcam;
	string item1 = "Coins20000";
	string item2 = "Coins50000";
	string item3 = "Coins250000";
	string item4 = "Coins1200000";
	string item5 = "Life3";
	string item6 = "Life8";
	string item7 = "Life20";
	string item8 = "Life50";
	static bool created = false;
	
	void Start () {
		Global.PazzleCam = indexcam;
		float aspect = (float)Screen.width / (float)Screen.height;

		_AudioSource = GameObject.Find("AudioSource").GetComponent<AudioSource>();
		// Music only restarts when the current clip isn't already the map track, so a track that
		// is already playing carries on uninterrupted.
		if (Global.MusicEff && _AudioSource.clip != _AudioSource.GetComponent<AudioSourceScript>().map_music) {
			iTween.AudioTo(_AudioSource.gameObject, 0.5f,1f,0.5f);	
			_AudioSource.clip = _AudioSource.GetComponent<AudioSourceScript>().map_music;
			_AudioSource.Play();
			_AudioSource.loop = true;
		}
		
		if(Localization.language == SystemLanguage.Chinese.ToString()){
			thelogo.spriteName = "logoCN";
		}else{
			thelogo.spriteName = "logo";
		}
		
		// Narrower screens lift the logo higher, and the checks cascade so the last match wins:
		// 720x1280 gives 0.5625, passes all three and yields 328, while 0.65 yields 288.
		if(aspect<=0.68f){
			float logosp = 288;
			if(aspect<=0.63f){
				logosp = 300f;
			}
			if(aspect<=0.6f){
				logosp = 328f;
			}
			Debug.Log(logosp);
			thelogo.transform.localPosition = new Vector3(thelogo.transform.localPosition.x,logosp,thelogo.transform.localPosition.z);
		}else{
			float logosp = 266;
			thelogo.transform.localPosition = new Vector3(thelogo.transform.localPosition.x,logosp,thelogo.transform.localPosition.z);
			thelogo.transform.localScale = new Vector3(0.88f,0.88f,1f);
		}
		iTween.ScaleFrom( thelogo.gameObject, new Vector3(1.5f,1.5f,1f), 3f);
		LeanTween.moveLocalY(footBlood,footBlood.transform.localPosition.y+70f,0.88f, new object[]{"loopType", LeanTweenType.once});
		
		if(Global.isEN){
			RecBtn.gameObject.SetActive( false);
		}

		Chartboost.cacheMoreApps(CBLocation.Default);
	}
	
	public void play(){
		// Level 1 goes straight to the game scene with an extra sound; any other level goes to the
		// map.
		if(Global.LevelNow== 1){
			NGUITools.PlaySound(Global.ADO_Click);
			NGUITools.PlaySound(AudioSourceScript.Audiolib.haojiaoSd);
			loading.nextSense = "gameSense";
			Instantiate( Resources.Load("loading"));
		}else{
			NGUITools.PlaySound(Global.ADO_Click);
			loading.nextSense = "map";
			Instantiate( Resources.Load("loading"));
		}
	}
	/// <summary>
	/// Polls Global.isRec every half second, tinting the button white or purple, and restarts
	/// itself by name to keep looping.
	/// </summary>
	IEnumerator getShowRec(){
		if(Global.isRec){
			RecBtn.color = Color.white;
		}else{
			RecBtn.color = new Color(0.4f,0.01f,0.4f,1f);
		}

		yield return new WaitForSeconds (0.5f);
		StartCoroutine("getShowRec");
	}
	
	public void doOpt(){
		NGUITools.PlaySound(Global.ADO_Click);
		Instantiate(Resources.Load("UI/OptUI"));
	}
	
	public void doMore(){
		NGUITools.PlaySound(Global.ADO_Click);
		Chartboost.showMoreApps(CBLocation.Default);
	}
	
	public void doRec(){
	}
	
	public void recText(string txt) {
		rectxt.text = txt;
		// Resets the label to fully opaque first so each new message starts visible before its 3
		// second fade.
		rectxt.color = new Color32(255,255,255,255);
		TweenAlpha.Begin(rectxt.gameObject, 3f, 0f);
	}
}
