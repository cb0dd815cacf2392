using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class shop : MonoBehaviour {
	public shopIT it1;
	public shopIT it2;
	public shopIT it3;
	public shopIT it4;
	public int shopType;
	public UICamera uic;
	public UICamera[] Array;
	private float max=0;
	private Camera uca;
	public UIWidget container;
	private bool ispaying;
	public GameObject tips;
	public UILabel tipsLable;
	
	private shopItems nowbuyItems;
	private bool isgot;
	static Dictionary<string,int> kj;
	void Awake () {
		base.gameObject.name=base.gameObject.name.Replace("(Clone)",string.Empty);
		this.container.transform.localScale=new Vector3(0,0,0.01f);
	}
	void Start () {
		AndroidPurchases.BuyitemObj=this;
		Array=(UICamera[])FindObjectsOfType(typeof(UICamera));
		foreach(UICamera cam  in Array)
		{
			if(cam.GetComponent<Camera>().depth>max)
			{
				max=cam.GetComponent<Camera>().depth;
			}
			cam.enabled=false;
		}
		uic.enabled=true;
		uca=uic.GetComponent<Camera>();
		uca.depth=max+1;
		LeanTween.scale(container.gameObject,new Vector3(1,1,1),0.2f).setEase(LeanTweenType.easeOutBack);
		Global.isUI=true;
		if(shopType==1)
		{
			it1.thisItem=shopItems.Life3;
			it2.thisItem=shopItems.Life8;
			it3.thisItem=shopItems.Life20;
			it4.thisItem=shopItems.Life50;
		}
		else
		{
			it1.thisItem=shopItems.Coins20000;
			it2.thisItem=shopItems.Coins50000;
			it3.thisItem=shopItems.Coins250000;
			it4.thisItem=shopItems.Coins1200000;
		}
		Global.CloseBanner();
		Global.blurBg();
	}
	void Update()
	{
	}
	public void doBuy(shopItems buyItems)
	{
		tips.SetActive(true);
		if(!ispaying)
		{
			nowbuyItems=buyItems;
			tipsLable.text=Localization.Get("Loading");
			ispaying=true;
			string productstr=string.Empty;
			switch(buyItems)
			{
			case shopItems.Coins20000:
				productstr="20,000 "+Localization.Get("Coins");
				break;
			case shopItems.Coins50000:
				productstr="50,000 "+Localization.Get("Coins");
				break;
			case shopItems.Coins250000:
				productstr= "250,000 "+Localization.Get("Coins");
				break;
			case shopItems.Coins1200000:
				productstr="1,200,000 "+Localization.Get("Coins");
				break;
			case shopItems.Life3:
				productstr="3 "+Localization.Get("Camp");
				break;
			case shopItems.Life8:
				productstr="8 "+Localization.Get("Camp");
				break;
			case shopItems.Life20:
				productstr="20 "+Localization.Get("Camp");
				break;
			case shopItems.Life50:
				productstr="50 "+Localization.Get("Camp");
				break;
			}
			#if UNITY_ANDROID
			string t1=buyItems.ToString().ToLower();
			AndroidPurchases.PurchaseItem(t1);
			#endif
		}
	}
	private void buyAppCallback(string inAppID, string receipt, bool succeeded)
	{
		#if UNITY_ANDROID
		if(succeeded)
		{
			isgot=false;
			if(!isgot)
			{
				isgot=true;
				inAppID=inAppID.Replace("E",string.Empty);
				inAppID=inAppID.Replace("F",string.Empty);
				deal(inAppID);
				return;
			}
		}
		docancen("Error!");
		#endif
	}
	IEnumerator validate(string productIdentifier, string receipt, bool istest)  
    {  
        WWWForm wform = new WWWForm();  
        byte[] bytesToEncode = System.Text.Encoding.UTF8.GetBytes(receipt);
        receipt = System.Convert.ToBase64String(bytesToEncode);
		wform.AddField("receipt", receipt);
		wform.AddField("p", productIdentifier);
		string url1="http://receipts.example/bfb.php?sandbox=";
		string url2="http://receipts.example/bfb.php?sandbox=";
		if(Global.isEN)
		{
			url1="http://verify.example/bfbv.php?sandbox=";
			url2="http://receipts.example/bfbv.php?sandbox=";
		}
		WWW httpwww = new WWW(url1 + istest.ToString(), wform);  
		yield return httpwww;
		string stwww=httpwww.text;
		stwww=stwww.Replace('\n',' ');
		stwww=stwww.Replace(" ",string.Empty);
		if(stwww.IndexOf("1")==0)
		{
			if(!isgot)
			{
				isgot=true;
				productIdentifier=productIdentifier.Replace("E",string.Empty);
				productIdentifier=productIdentifier.Replace("F",string.Empty);
				deal((shopItems)((int)(System.Enum.Parse(typeof(shopItems),productIdentifier))));
			}
			else
				docancen("Error!");
		}
		else
		{
			WWW httpwwww = new WWW(url2 + istest.ToString(), wform);  
			yield return httpwwww;
			stwww=httpwwww.text;
			stwww=stwww.Replace('\n',' ');
			stwww=stwww.Replace(" ",string.Empty);
			if(stwww=="1")
			{
				if(!isgot)
				{
					isgot=true;
					productIdentifier=productIdentifier.Replace("E",string.Empty);
					productIdentifier=productIdentifier.Replace("F",string.Empty);
					deal((shopItems)((int)(System.Enum.Parse(typeof(shopItems),productIdentifier))));
				}
				else
					docancen("Error!");
			}
			else
			{
				docancen("Error!");
			}
		}
    }
	public void deal(shopItems dealItems)
	{
		switch(dealItems)
		{
		case shopItems.Coins20000:
			Global.AddItemsCount(ItemsEnum.bsc,20000);
			Umeng.GA.Pay(6,Umeng.GA.PaySource.AppStore,20000.0);
			break;
		case shopItems.Coins50000:
			Global.AddItemsCount(ItemsEnum.bsc,50000);
			Umeng.GA.Pay(12,Umeng.GA.PaySource.AppStore,50000.0);
			break;
		case shopItems.Coins250000:
			Global.AddItemsCount(ItemsEnum.bsc,250000);
			Umeng.GA.Pay(50,Umeng.GA.PaySource.AppStore,250000.0);
			break;
		case shopItems.Coins1200000:
			Global.AddItemsCount(ItemsEnum.bsc,1200000);
			Umeng.GA.Pay(198,Umeng.GA.PaySource.AppStore,1200000.0);
			break;
		case shopItems.Life3:
			Global.AddItemsCount(ItemsEnum.Life,3);
			Umeng.GA.Pay(12,Umeng.GA.PaySource.AppStore,ItemsEnum.Life.ToString(),3,4);
			break;
		case shopItems.Life8:
			Global.AddItemsCount(ItemsEnum.Life,8);
			Umeng.GA.Pay(25,Umeng.GA.PaySource.AppStore,ItemsEnum.Life.ToString(),8,4);
			break;
		case shopItems.Life20:
			Global.AddItemsCount(ItemsEnum.Life,20);
			Umeng.GA.Pay(68,Umeng.GA.PaySource.AppStore,ItemsEnum.Life.ToString(),20,4);
			break;
		case shopItems.Life50:
			Global.AddItemsCount(ItemsEnum.Life,50);
			Umeng.GA.Pay(128,Umeng.GA.PaySource.AppStore,ItemsEnum.Life.ToString(),50,4);
			break;
		}
		NGUITools.PlaySound(AudioSourceScript.Audiolib.shopBuyItem);
		tipsLable.text=Localization.Get("ThankYou");
		StartCoroutine("payedClose");
		if(dealItems!=shopItems.Coins20000)
		{
			if(Global.isShowBan)
			{
				Global.isShowBan=false;
				ES2.Save(Global.isShowBan,"Global.png?tag=isShowBan"+IndexGreatUUID.jiamistr);
			}
		}
	}
	public void deal(string dealItems)
	{
		switch(dealItems)
		{
		case "coins20000":
			Global.AddItemsCount(ItemsEnum.bsc,20000);
			Umeng.GA.Pay(6,Umeng.GA.PaySource.AppStore,20000.0);
			break;
		case "coins50000":
			Global.AddItemsCount(ItemsEnum.bsc,50000);
			Umeng.GA.Pay(12,Umeng.GA.PaySource.AppStore,50000.0);
			break;
		case "coins250000":
			Global.AddItemsCount(ItemsEnum.bsc,250000);
			Umeng.GA.Pay(50,Umeng.GA.PaySource.AppStore,250000.0);
			break;
		case "coins1200000":
			Global.AddItemsCount(ItemsEnum.bsc,1200000);
			Umeng.GA.Pay(198,Umeng.GA.PaySource.AppStore,1200000.0);
			break;
		case "life3":
			Global.AddItemsCount(ItemsEnum.Life,3);
			Umeng.GA.Pay(12,Umeng.GA.PaySource.AppStore,ItemsEnum.Life.ToString(),3,4);
			break;
		case "life8":
			Global.AddItemsCount(ItemsEnum.Life,8);
			Umeng.GA.Pay(25,Umeng.GA.PaySource.AppStore,ItemsEnum.Life.ToString(),8,4);
			break;
		case "life20":
			Global.AddItemsCount(ItemsEnum.Life,20);
			Umeng.GA.Pay(68,Umeng.GA.PaySource.AppStore,ItemsEnum.Life.ToString(),20,4);
			break;
		case "life50":
			Global.AddItemsCount(ItemsEnum.Life,50);
			Umeng.GA.Pay(128,Umeng.GA.PaySource.AppStore,ItemsEnum.Life.ToString(),50,4);
			break;
		}
		NGUITools.PlaySound(AudioSourceScript.Audiolib.shopBuyItem);
		tipsLable.text=Localization.Get("ThankYou");
		StartCoroutine("payedClose");
		if(dealItems!="coins20000")
		{
			if(Global.isShowBan)
			{
				Global.isShowBan=false;
				ES2.Save(Global.isShowBan,"Global.png?tag=isShowBan"+IndexGreatUUID.jiamistr);
			}
		}
	}
	public void docancen(string txt)
	{
		StartCoroutine("payedClose");
		tipsLable.text=txt;
	}
	public void close()
	{
		if(!ispaying)
		{
			NGUITools.PlaySound(Global.ADO_menuCancel);
			closeTit();
		}
	}
	private void closeTit()
	{
		LeanTween.scale(container.gameObject,new Vector3(0,0,1f),0.2f).setEase(LeanTweenType.easeInBack).setOnComplete(()=>{Behitdone();});
	}
	private void Behitdone()
	{
		Global.blurBgCancen();
		this.container.gameObject.SetActive(false);
		this.uic.GetComponent<Camera>().depth=-1f;
		float max=-1f;
		UICamera topcam=null;
		foreach(UICamera cam  in Array)
		{
			if(cam!=null)
			{
				if((cam.gameObject.GetInstanceID()!=this.gameObject.GetInstanceID())&&(max<cam.GetComponent<Camera>().depth))
				{
					max=cam.GetComponent<Camera>().depth;
					topcam=cam;
				}
			}
		}
		if(max==-1f&&JMFUtils.gm!=null)
		{
			JMFUtils.gm.isGameUIZhanting=false;
		}
		if(topcam!=null)
			topcam.enabled=true;
		Global.isUI=false;
		
		if(Application.loadedLevelName=="map")
		{
			Global.ShowBanner();
		}
		Destroy(gameObject);
	}
	private IEnumerator payedClose()
	{
		yield return new WaitForSeconds(4f);
		closeTit();
	}
	public static  Dictionary<string,string> shopItemPrice=new Dictionary<string, string>();
	public static  Dictionary<string,string> shopItemPriceLong=new Dictionary<string, string>();
}
