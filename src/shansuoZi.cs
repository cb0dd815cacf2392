/*
 * Plays the stage intro: after one second a "Stage N" text rises and flashes four times, then
 * drops and fades out. Depending on the mode read from JMFUtils.wc, either pr or biao slides in
 * and fades in and out at the same time; other modes show only the text. All fades run through
 * iTween value callbacks on this object.
 */
using UnityEngine;
using System.Collections;

public class shansuoZi : MonoBehaviour {
	public tk2dTextMesh wenzi;
	public SkeletonAnimation pr;
	public SkeletonAnimation biao;
	// Use this for initialization
	void Start () {
		// Both skeletons start fully transparent, so their later fade from 0 to 1 begins
		// invisible.
		pr.skeleton.A=0;
		biao.skeleton.A=0;
		wenzi.gameObject.SetActive(false);
		pr.gameObject.SetActive(false);
		biao.gameObject.SetActive(false);
		StartCoroutine("dostart");
	}
	IEnumerator dostart()
	{
		yield return new WaitForSeconds(1f);
		wenzi.text="Stage "+Global.LevelNow.ToString();
		// The text ends 2 units up. shansuo later moves it 3 down from there, so it stops 1 unit
		// below its start.
		LeanTween.moveLocalY(wenzi.gameObject,wenzi.transform.localPosition.y+2,1).setEase(LeanTweenType.easeOutBack);
		iTween.ScaleFrom(wenzi.gameObject,Vector3.zero,0.46f);
		wenzi.gameObject.SetActive(true);
		StartCoroutine("shansuo");
		if(JMFUtils.wc.isMaxMovesGame)
		{
			pr.gameObject.SetActive(true);
			LeanTween.moveLocalX(pr.gameObject,3.6f,3f);
			StartCoroutine("prgo");
		}
		else if(JMFUtils.wc.isTimerGame)
		{
			biao.gameObject.SetActive(true);
			LeanTween.moveLocalX(biao.gameObject,3.6f,3f);
			StartCoroutine("biaogo");
		}
	}
	/// <summary>
	/// The fade-in takes 1 s, and the fade-out starts at 2 s and ends at 3 s, with the 3-second
	/// slide.
	/// </summary>
	IEnumerator biaogo()
	{
		iTween.ValueTo(gameObject,iTween.Hash("from",0.0f,"to",1.0f,"time",1,"onupdate","biaoalph","EaseType","easeOutCubic"));
		yield return new WaitForSeconds(2f);
		iTween.ValueTo(gameObject,iTween.Hash("from",1.0f,"to",0.0f,"time",1,"onupdate","biaoalph","EaseType","easeOutCubic"));
	}
	void biaoalph(float val)
	{
		biao.skeleton.A=val;
	}
	IEnumerator prgo()
	{
		iTween.ValueTo(gameObject,iTween.Hash("from",0.0f,"to",1.0f,"time",1,"onupdate","pralph","EaseType","easeOutCubic"));
		yield return new WaitForSeconds(2f);
		iTween.ValueTo(gameObject,iTween.Hash("from",1.0f,"to",0.0f,"time",1,"onupdate","pralph","EaseType","easeOutCubic"));
	}
	void pralph(float val)
	{
		pr.skeleton.A=val;
	}
	/// <summary>
	/// The four flashes come at 0.5, 1.0, 1.5 and 2.0 s after the text appears. The drop and fade
	/// follow at 2.5 s.
	/// </summary>
	IEnumerator shansuo()
	{
		yield return new WaitForSeconds(0.5f);
		doshansuo();
		yield return new WaitForSeconds(0.5f);
		doshansuo();
		yield return new WaitForSeconds(0.5f);
		doshansuo();
		yield return new WaitForSeconds(0.5f);
		doshansuo();
		yield return new WaitForSeconds(0.5f);
		LeanTween.moveLocalY(wenzi.gameObject,wenzi.transform.localPosition.y-3f,0.5f).setEase(LeanTweenType.easeInBack);
		// Points teptxt back at the original text, so doalpha1 now fades the text itself.
		teptxt=wenzi.GetComponent<tk2dTextMesh>();
		iTween.ValueTo(gameObject,iTween.Hash("from",1.0f,"to",0.0f,"time",0.46f,"onupdate","doalpha1","EaseType","easeOutCubic"));
	}
	void doshansuo()
	{
		if(wenzi.gameObject!=null)
		{
			// Each flash clones the text as a child, grows it to twice its size and fades it over
			// 0.46 s. The clone is destroyed at 0.5 s.
			GameObject boda=GameObject.Instantiate(wenzi.gameObject) as GameObject;
			boda.transform.parent=wenzi.transform;
			boda.transform.localPosition=new Vector3(0,0,0.1f);
			LeanTween.scale(boda,new Vector3(2,2,1),0.5f);
			teptxt=boda.GetComponent<tk2dTextMesh>();
			iTween.ValueTo(gameObject,iTween.Hash("from",1.0f,"to",0.0f,"time",0.46f,"onupdate","doalpha1","EaseType","easeOutCubic"));
			Object.Destroy(boda,0.5f);
		}	
	}
	/// <summary>
	/// doalpha1 writes to whichever mesh this holds. Each fade lasts 0.46 s and flashes come 0.5 s
	/// apart, so a fade ends before the field is reassigned.
	/// </summary>
	private tk2dTextMesh teptxt;
	void doalpha1(float val)
	{
		teptxt.color=new Color(teptxt.color.r,teptxt.color.g,teptxt.color.b,val);
	}
}
