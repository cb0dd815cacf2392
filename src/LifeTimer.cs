/*
 * Regenerates lives while the count is below five, one per 1800 seconds, polling once a second
 * from a coroutine that is kept across scene loads. The time of the last regeneration is kept in
 * PlayerPrefs "Sig" as Unix seconds, with "t" holding (Sig*2+11)*7. checksig compares the pair,
 * and a mismatch resets Sig to now without granting lives. Each tick also writes the mm:ss left to
 * a "retimeShow" label. On pause, the time until lives are full is worked out from lefttime and
 * passed to NotificationMessage, which only logs it.
 */
using UnityEngine;
using System.Collections;
using System;

using System.Collections.Generic;

public class LifeTimer : MonoBehaviour {
	public GameObject retimeShow;
	/// <summary>
	/// Seconds until the next life, clamped to 0..1800; written by checker and read by
	/// OnApplicationPause.
	/// </summary>
	int lefttime=0;
	
	System.TimeSpan ts;

	System.TimeSpan tsf;
	
	System.TimeSpan lasttimestamp;
	
	System.TimeSpan lasttimestampf;
	
	System.TimeSpan dnow;
	
	string rst;
	UILabel thetext;
	
	
	void Awake()
	{

		name=name.Replace("(Clone)",string.Empty);

		CleanNotification();
	}
	
	// Use this for initialization
	void Start () {
		// Keeps this component across scene loads so the checker coroutine keeps ticking.
		DontDestroyOnLoad(this);
		StartCoroutine("checker");

	}
	
	public static void NotificationMessage(string message, int hour, bool isRepeatDay) {
		Debug.Log("NotificationMessage " + message + " at " + hour + ":00");
	}

	public static void NotificationMessage(string message, DateTime newDate, bool isRepeatDay) {
		Debug.Log("NotificationMessage " + message + " at " + newDate);
	}

	void OnApplicationPause(bool paused)

	{

		if (paused==true)

		{
			int lifeNow = int.Parse(Global.GetItems10(ItemsEnum.Life));

			int tempLife = 5;

			if (lifeNow < tempLife)

			{

				// With one life missing and JMFUtils.gm not null, no message is scheduled.
				if ((lifeNow == tempLife-1) && (JMFUtils.gm != null)) {
					Debug.Log("oot");
					return;
				}



				// Seconds until five lives: a full interval for every missing life but one, plus
				// the current countdown, e.g. 2 lives and lefttime 600 give 2*1800+600 = 4200.
				int srest=(tempLife - lifeNow-1)*1800+lefttime;
				System.DateTime hf=System.DateTime.Now.AddSeconds(srest);
				// A full time from 23:00 up to 08:59 is moved to 9:00, today if it is still before
				// 9, otherwise tomorrow.
				if((hf.Hour==24)||(hf.Hour==23)||(hf.Hour<9))
				{
					System.DateTime udt=System.DateTime.Now;
					if(udt.Hour>=9)
					{
						udt = udt.AddDays(1);
						NotificationMessage(Localization.Get("leftfull"), new DateTime(udt.Year, udt.Month, udt.Day, 9, 0, 0), false);
					}
					else
					{
						NotificationMessage(Localization.Get("leftfull"), 9, false);
					}

				}
				else
				{
					NotificationMessage(Localization.Get("leftfull"), hf, false);

				}

	

			}

		}

		else

			CleanNotification();

	}
	
	
	
	private void CleanNotification()

	{

	}
	
	
	
	IEnumerator checker () {
		while (true) {
			if(retimeShow==null)
			{
				retimeShow=GameObject.Find("retimeShow");
			}
			if (int.Parse(Global.GetItems10(ItemsEnum.Life)) < 5){
				if(checksig(PlayerPrefs.GetInt("Sig")))
				{
					dnow=System.DateTime.UtcNow - new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
					lasttimestamp=System.TimeSpan.FromSeconds(PlayerPrefs.GetInt("Sig"));
					if((dnow-lasttimestamp).TotalSeconds>1800){//add life
						// Whole intervals elapsed, e.g. a 4000 s gap gives 2.
						int dds=Convert.ToInt32((dnow-lasttimestamp).TotalSeconds)/1800;
						if(dds>1)
						{
							int tepget=int.Parse(Global.GetItems10(ItemsEnum.Life));
							// Granting them all would pass five, so lives are topped up to five
							// and Sig restarts from now.
							if(tepget+dds>5)
							{
								Global.AddItemsCount(ItemsEnum.Life,5-tepget);
								ts=System.DateTime.UtcNow - new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
								int tso=Convert.ToInt32(ts.TotalSeconds);
								PlayerPrefs.SetInt("Sig",tso);
								PlayerPrefs.SetInt("t",(tso*2+11)*7);
							}
							else
							{
								Global.AddItemsCount(ItemsEnum.Life,dds);
								if(int.Parse(Global.GetItems10(ItemsEnum.Life))<5)
								{
									// Sig moves forward by whole intervals only, so leftover
									// seconds count toward the next life: a 4000 s gap with dds 2
									// advances Sig by 3600, leaving 400 s already served.
									int tso=Convert.ToInt32(lasttimestamp.TotalSeconds)+1800*dds;
									PlayerPrefs.SetInt("Sig",tso);
									PlayerPrefs.SetInt("t",(tso*2+11)*7);
								}
								else
								{
									ts=System.DateTime.UtcNow - new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
									int tso=Convert.ToInt32(ts.TotalSeconds);
									PlayerPrefs.SetInt("Sig",tso);
									PlayerPrefs.SetInt("t",(tso*2+11)*7);
								}
							}

						}
						else
						{
							Global.AddItemsCount(ItemsEnum.Life,1);
							if(int.Parse(Global.GetItems10(ItemsEnum.Life))<5)
							{
								int tso=Convert.ToInt32(lasttimestamp.TotalSeconds)+1800;
								PlayerPrefs.SetInt("Sig",tso);
								PlayerPrefs.SetInt("t",(tso*2+11)*7);
							}
							else
							{
								ts=System.DateTime.UtcNow - new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
								int tso=Convert.ToInt32(ts.TotalSeconds);
								PlayerPrefs.SetInt("Sig",tso);
								PlayerPrefs.SetInt("t",(tso*2+11)*7);
							}
						}
					}
					// Uses the Sig read at the start of this tick, so right after a grant the gap
					// exceeds 1800 and lefttime clamps to 0 until the next tick reads the new Sig.
					lefttime=1800-Convert.ToInt32((dnow-lasttimestamp).TotalSeconds);
					if(lefttime<0)
					{
						lefttime=0;
					}

					// Formats mm:ss, e.g. 754 gives "12:34".
					rst=((lefttime%3600)/60).ToString("00")+":"+((lefttime%60).ToString("00"));
					if(retimeShow!=null)
					{
						retimeShow.SetActive(true);
						thetext=retimeShow.GetComponent<UILabel>();
						thetext.text=rst;
					}

				}
				else
				{
					// Sig and t disagree, so both are rewritten from now and a full interval
					// starts again.
					ts=System.DateTime.UtcNow - new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
					int tso=Convert.ToInt32(ts.TotalSeconds);
					PlayerPrefs.SetInt("Sig",tso);
					PlayerPrefs.SetInt("t",(tso*2+11)*7);
				}

			} else 
			{
				if(retimeShow!=null)
					retimeShow.SetActive(false);
			} 
			
			tsf=System.DateTime.UtcNow - new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
			lasttimestampf=System.TimeSpan.FromSeconds(PlayerPrefs.GetInt("Sig"));
			// Sig more than 120 s ahead of now means the clock went back. Takes one life per 1800
			// s of gap plus one, not below 0, e.g. 4000 s gives 3, once: Sig then restarts from
			// now. This runs even with full lives.
			if(tsf.TotalSeconds+120<lasttimestampf.TotalSeconds)
			{

				int sl=(Mathf.Abs(Convert.ToInt32((lasttimestampf-tsf).TotalSeconds))/1800)+1;
				if(int.Parse(Global.GetItems10(ItemsEnum.Life))-sl>=0)
				{
					Global.AddItemsCount(ItemsEnum.Life,0-sl);
				}
				else
				{
					Global.AddItemsCount(ItemsEnum.Life,0-int.Parse(Global.GetItems10(ItemsEnum.Life)));
				}
				int tso=Convert.ToInt32(tsf.TotalSeconds);
				PlayerPrefs.SetInt("Sig",tso);
				PlayerPrefs.SetInt("t",(tso*2+11)*7);

			}


			
			yield return new WaitForSeconds (1);
		}
		
	}
	
	
	bool checksig(int sig)
	{
		// Recomputes t from Sig, e.g. Sig 100 needs t = (200+11)*7 = 1477.
		if((sig*2+11)*7==PlayerPrefs.GetInt("t"))
		{
			return true;
		}
		else
		{
			Debug.Log("e");
			return false;
		}
	}

}
