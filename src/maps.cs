/*
 * Runs the level map: Start restores music, the panel's scroll height and ad display, and starts
 * two coroutines, one saving the scroll height every half second and one copying store prices
 * once. Update shows the canvas only when no UI is open and past the early levels.
 */
using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;
using ChartboostSDK;

public class maps : MonoBehaviour {
	private AudioSource _AudioSource;
	/// <summary>
	/// Static so one banner outlives scene reloads: it is created once at LevelUnlock 5 or more,
	/// and later visits only show it again.
	/// </summary>
	public static BannerView ad = null;
	public Canvas canvs;
	void Awake () {
		
		Application.targetFrameRate = 60;
	}
	
	public RectTransform pan;
	void Start () {
		if(Global.LevelUnlock<=2)
			Global.PazzleCam = GetComponent<Camera>();
		_AudioSource = GameObject.Find("AudioSource").GetComponent<AudioSource>();
		if (Global.MusicEff && _AudioSource.clip != _AudioSource.GetComponent<AudioSourceScript>().map_music) {
			iTween.AudioTo(_AudioSource.gameObject, 0.5f,1f,0.5f);	
			_AudioSource.clip = _AudioSource.GetComponent<AudioSourceScript>().map_music;
			_AudioSource.Play();
			_AudioSource.loop = true;
		}
		Debug.Log(pan.localPosition);
		// Only y is restored from Global.panPos, which getCount keeps current.
		pan.localPosition = new Vector3(pan.localPosition.x,Global.panPos.y,pan.localPosition.z);
		
		StartCoroutine("getCount");
		StartCoroutine("getprice");
		if(Global.LevelUnlock == 2){
			Instantiate( Resources.Load("other/teachmap"));
		}
		if(Global.isShowBan){
			if(ad==null){
				if(Global.LevelUnlock>=5){
					string adUnitId = "YOUR_ADMOB_BANNER_AD_UNIT_ID";
					ad  = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
					AdRequest request = new AdRequest.Builder().Build();
					ad.LoadAd(request);
				}
			}else{
				if(Global.LevelUnlock>=5){
					ad.Show();
				}
			}
			// From level 8 an interstitial is cached and shown on every map visit while banners
			// are enabled.
			if(Global.LevelUnlock>=8){
				Chartboost.cacheInterstitial(CBLocation.Default);
				Chartboost.showInterstitial(CBLocation.Default);
			}
		}
	}
	
	/// <summary>
	/// Static, so the price copy runs once per app run, half a second after the first map load.
	/// </summary>
	static bool getpriceFlg;
	IEnumerator getprice() {
		yield return new WaitForSeconds (0.5f);
		if(!getpriceFlg){
			foreach(string id in Store.prices.Keys)
				shop.shopItemPriceLong[id]=Store.PriceLong(id);
			getpriceFlg=true;
		}
	}
	
	void OnDisable() {
	}
	
	IEnumerator getCount() {
		while(true){
			yield return new WaitForSeconds (0.5f);
			Global.panPos = pan.localPosition;
			ES2.Save<Vector3>(Global.panPos, "encsig");
		}
	}
	
	void Update () {
		if(!Global.isUI){
			if (!canvs.enabled) {
				canvs.enabled = true;
			}
		}else{
			if (canvs.enabled) {
				canvs.enabled = false;
			}
		}
		// Runs after the isUI toggle, so the canvas stays hidden through LevelUnlock 2 regardless
		// of UI state.
		if(Global.LevelUnlock<=2){
			canvs.enabled = false;
		}
	}
}
