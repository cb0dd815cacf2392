/*
 * Shows the stage's chosen characters as a row of icons over a bar 570 units wide. Each character
 * gets a coloured strip whose width follows its gailv share, squeezed into the fillable part of
 * the bar. addChacter and removeChacter both run the refresh coroutine. refresh sorts the slots,
 * sums gailv, sets or tweens the strip widths, and enables the fight button once the sum reaches
 * 100 minus cantfill. LateUpdate lays the icons and strips out again every frame from their
 * current widths, so tweened widths push their neighbours along smoothly. The tween callbacks
 * write into whatever slot tepslt points at when they fire.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class ChooseSlotContainer : MonoBehaviour {
	public int stageID=0;
	public float cantfill=0;
	public UISprite zhetiao;
	public SelectedSlot originSlot;
	public GameObject slotbg;
	float shengyupos=0;
	public UILabel tipsLabel;
	public UIButton fightBtn;
	public UILabel fightBtnlabel;
	public List<SelectedSlot> slotList=new List<SelectedSlot>();
	public LEVELContainer fillChacterConter;
	public UILabel gailvs;
	int allgailv=0;
	int maxChacter=7;
	SelectedSlot tepslt;
	bool isshowadd=false;
	void Awake(){
		stageID = Global.LevelNow;
		cantfill =Global.canfill ["Stage"+stageID.ToString ()];
		maxChacter = Global.maxChacter ["Stage"+stageID.ToString ()];
		Debug.Log (cantfill);
		// The bar width follows the fillable share. For example, cantfill 30 gives (1 - 0.3) * 570
		// = 399.
		zhetiao.width = (int)((1 - cantfill / 100) * 570);
		shengyupos = 570; 
	}
	public void addChacter(Chacter chater,int g){
		// The new slot is appended unsorted, and refresh puts it in order. The strip colour is set
		// right after the coroutine's first synchronous pass.
		GameObject newsolt=(GameObject)Instantiate (originSlot.gameObject);
		SelectedSlot ss=newsolt.GetComponent<SelectedSlot> ();
		ss.init (chater,g);
		newsolt.transform.parent = slotbg.transform;
		newsolt.transform.localScale = Vector3.one;
		newsolt.transform.localPosition = new Vector3 (0,39.1f, 0);
		slotList.Add (ss);
		StartCoroutine (refresh (chater));
		ss.tiao.color = Global.ChacterColor [chater];
	}
	public void removeChacter(Chacter chater,int g){
		SelectedSlot del = null;
		// Only the first slot holding this character is removed. If nothing matches, the call does
		// nothing.
		foreach (SelectedSlot ss in slotList) {
			if (ss.chacter == chater) {
				del=ss;
				break;
			}
		}
		if (del != null) {
			StartCoroutine (refresh (chater,false,del));
		}
	}
	/// <summary>
	/// Widths are 570 * gailv / 100 while the sum fits in 100 - cantfill. Otherwise each width is
	/// scaled by (100 - cantfill) / sum so the strips exactly fill the allowed share. For example,
	/// with cantfill 20 and gailv 50 and 40, the sum is 90, iit is 80/90 and the widths are 253 and
	/// 202.
	/// </summary>
	public IEnumerator refresh(Chacter addchater,bool isadd=true,SelectedSlot delslot=null){
		allgailv = 0;
		// A pairwise exchange sort that leaves slotList in ascending gailv order.
		for (int i = 0; i < slotList.Count; i++)
			for (int j = i + 1; j < slotList.Count; j++) {
				if (slotList [i].gailv > slotList [j].gailv) {
					SelectedSlot poptep = slotList [i];
					slotList [i] = slotList [j];
					slotList [j] = poptep;
				}
			}
		for (int i = 0; i < slotList.Count; i++) {
			allgailv += slotList [i].gailv;
		}

		float lastIcoPos = 13f;
		float lastpos = 0f;
		if (isadd) {
			// The walk runs from the highest gailv down, so the biggest share sits first at x = 13
			// and each next icon is 56 further right.
			for (int i = (slotList.Count - 1); i >= 0; i--) {
				slotList [i].transform.localPosition = new Vector3(lastIcoPos, slotList [i].transform.localPosition.y, slotList [i].transform.localPosition.z);
				lastIcoPos += 56;
				// Strips are reparented to slotbg, so they are no longer children of their slot.
				// That is why removal destroys them separately.
				slotList [i].tiao.transform.parent = slotbg.transform;
				// Slots that already exist get their new width at once. Only the newly added
				// character is animated from zero.
				if (slotList [i].chacter != addchater) {
					if (allgailv <= 100 - cantfill) {
						slotList [i].tiao.width = (int)(shengyupos * (slotList [i].gailv / 100.0f));
						lastpos += (shengyupos * (slotList [i].gailv / 100.0f)+1);
					} else {
						float iit = (100 - cantfill) / (float)allgailv;
						slotList [i].tiao.width = (int)(shengyupos * iit * (slotList [i].gailv / 100.0f));
						lastpos += shengyupos * iit * (slotList [i].gailv / 100.0f);
					}
				} else {
							float twitdh = 0;
							if (allgailv <= 100 - cantfill) {
									twitdh = (int)(shengyupos * (slotList [i].gailv / 100.0f));
									lastpos += (shengyupos * (slotList [i].gailv / 100.0f)+1);
							} else {
									float iit = (100 - cantfill) / (float)allgailv;
									twitdh = (int)(shengyupos * iit * (slotList [i].gailv / 100.0f));
									lastpos += shengyupos * iit * (slotList [i].gailv / 100.0f);
							}
							// tepslt must be set before the tweens start, because doalpha1 and
							// doalpha2 write into it. The strip grows to its target width and the
							// icon grows to 48.
							tepslt = slotList [i];
							iTween.ValueTo (this.gameObject, iTween.Hash ("from", 0f, "to", twitdh, "time", 0.28f, "onupdate", "doalpha1", "EaseType","easeOutCubic"));
							iTween.ValueTo (this.gameObject, iTween.Hash ("from", 0f, "to", 48, "time", 0.2f, "onupdate", "doalpha2", "EaseType", "easeOutBack"));
				}
			}

		} else {
			tepslt = delslot;
			// The departing strip shrinks while it is still the tween target. It is then removed
			// from the list so the remaining slots can be re-sorted and re-summed without it.
			iTween.ValueTo (this.gameObject, iTween.Hash ("from", delslot.tiao.width, "to", 0, "time", 0.18f, "onupdate", "doalpha1", "EaseType", "easeOutCubic"));
					
			slotList.Remove (delslot);
					
			allgailv = 0;
			for (int i = 0; i < slotList.Count; i++)
				for (int j = i + 1; j < slotList.Count; j++) {
					if (slotList [i].gailv > slotList [j].gailv) {
						SelectedSlot poptep = slotList [i];
						slotList [i] = slotList [j];
						slotList [j] = poptep;
					}
				}
			for (int i = 0; i < slotList.Count; i++) {
				allgailv += slotList [i].gailv;
			}
			
			for (int i = (slotList.Count - 1); i >= 0; i--) {
				slotList [i].transform.localPosition = new Vector3 (lastIcoPos, slotList [i].transform.localPosition.y, slotList [i].transform.localPosition.z);
				lastIcoPos += 56;
				slotList [i].tiao.transform.parent = slotbg.transform;
				float twitdh = 0;
				if (allgailv <= 100 - cantfill) {
					twitdh = (int)(shengyupos * (slotList [i].gailv / 100.0f));
					
				} else {
					float iit = (100 - cantfill) / (float)allgailv;
					twitdh = (int)(shengyupos * iit * (slotList [i].gailv / 100.0f));
					
				}
				// Each remaining strip eases to its recomputed width over 0.1 s.
				TweenWidth.Begin (slotList [i].tiao, 0.1f, (int)twitdh);
			}

			iTween.ScaleTo(delslot.gameObject,Vector3.zero,0.16f);
			// The 0.18 s wait matches the shrink tween, so the objects are destroyed only after
			// they have visually collapsed.
			yield return new WaitForSeconds(0.18f);
					Destroy (delslot.tiao.gameObject);
					Destroy (delslot.gameObject);
		}
		// The team is ready only when the sum reaches the fillable share. With cantfill 20, a sum
		// of 75 is not ready and a sum of 80 is ready.
		if (allgailv < 100 - cantfill) {
						tipsLabel.text=Localization.Get("needmoreUnit");
			tipsLabel.color=new Color32(238,0,0,255);
			gailvs.color=new Color32(238,0,0,255);
			fightBtn.disabledColor=				new Color32(102,102,102, 255);
						fightBtn.isEnabled=false;
			fightBtnlabel.text=Localization.Get("notReady");
			fightBtnlabel.effectColor=Color.white;
				} else {
			tipsLabel.text=Localization.Get("UnitReady");

			tipsLabel.color=new Color32(29,142,0,255);
			gailvs.color=new Color32(29,142,0,255);
			fightBtn.isEnabled=true;
			fightBtnlabel.text=Localization.Get("next");;
			fightBtnlabel.effectColor=Color.yellow;
				}
		Debug.Log (allgailv);
		fillChacterConter.setLevelTiao (slotList.Count,maxChacter);
		// For example, this shows "75 / 80".
		gailvs.text = allgailv + " / " + (100 - cantfill);


		yield return new WaitForSeconds(0.1f);
	}
	void doalpha2(float val){
		tepslt.mainSpire.width = (int)val;
	}
	void doalpha1(float val){
		tepslt.tiao.width = (int)val;
	}
	/// <summary>
	/// Icons advance by mainSpire.width, not by the fixed 56 used in refresh. While doalpha2 grows
	/// a new icon from 0 to 48, the icons after it slide over. Strips are packed end to end from x
	/// = 0.
	/// </summary>
	void LateUpdate(){
		float lastIcoPos = 13f;
		float lastpos = 0f;
		for (int i = (slotList.Count - 1); i >= 0; i--) {
			slotList [i].transform.localPosition = new Vector3 (lastIcoPos, slotList [i].transform.localPosition.y, slotList [i].transform.localPosition.z);
			lastIcoPos += slotList[i].mainSpire.width;

				slotList [i].tiao.transform.localPosition = new Vector3 (lastpos, slotList [i].tiao.transform.localPosition.y, slotList [i].tiao.transform.localPosition.z);
				lastpos += slotList [i].tiao.width;
		}
	}
	/// <summary>
	/// The original text and colour are captured first and put back after 2 seconds. isshowadd
	/// keeps overlapping runs from capturing the warning as the original.
	/// </summary>
	IEnumerator showcantaddMore(){
		isshowadd = true;
		string oristr = tipsLabel.text;
		Color oricolor = tipsLabel.color;
		tipsLabel.text = Localization.Get ("cantAdd");
		tipsLabel.color = Color.red;
		yield return new WaitForSeconds(2);
		tipsLabel.text =oristr;
		tipsLabel.color =oricolor;
		isshowadd = false;
	}
	public bool canAdd(bool isstart=false){
		// With maxChacter 7, adding is allowed only while fewer than 6 slots exist. When isstart
		// is true the refusal is silent, with no punch, sound or tip.
		if (slotList.Count < maxChacter-1) {
			return true;
		}else{
				if(!isstart)
				{
			iTween.PunchScale(fillChacterConter.gameObject,new Vector3(0.6f,0.6f,0.1f),1.0f);
			NGUITools.PlaySound(Global.ADO_menuERR);
						if(!isshowadd)
						StartCoroutine("showcantaddMore");
				}
			return false;
		}
	}
}
