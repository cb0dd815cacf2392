/*
 * Runs the pause panel: it blurs the background, pops the panel in, then nearly stops game time
 * until closeTit restores it. The music and sound buttons flip the Global flags, show the off
 * state with a purple tint and save each flag with ES2. Back either opens the LostHeartTit prompt
 * or leaves for the map.
 */
using UnityEngine;
using System.Collections;

public class pausedUI : MonoBehaviour {
	public UIWidget container;
	public UISprite musicb;
	public UISprite soundb;
	public static bool ispaused=false;
	public UILabel rectxt;
	
	public UISprite RecBtn;
	private void Awake()
	{
		this.container.transform.localScale=new Vector3(0,0,0.01f);
	}
	private void Start()
	{
		Global.blurBg();
		ispaused=true;
		LeanTween.scale(container.gameObject,new Vector3(1,1,1),0.2f).setEase(LeanTweenType.easeOutBack).setOnComplete(()=>{
			// Time is slowed only once the pop-in has finished; closeTit sets it back to 1.
			Time.timeScale=0.00001f;
		});
		if(!Global.MusicEff)
		{
			musicb.color=new Color(0.4f,0.01f,0.4f,1f);
		}
		if(!Global.SoundEff)
		{
			soundb.color=new Color(0.4f,0.01f,0.4f,1f);
		}
		if(Global.isEN)
		{
			RecBtn.gameObject.SetActive(false);
		}
		else
			StartCoroutine("getShowRec");
	}
	public void Back()
	{
		NGUITools.PlaySound(Global.ADO_menuCancel);
		// During a started game, Back opens a prompt instead of leaving. Otherwise it logs the
		// level as failed, fades the music and loads the map.
		if(JMFUtils.gm.startFlag)
		{
			Instantiate(Resources.Load("UI/LostHeartTit"));
		}
		else
		{
			Umeng.GA.FailLevel(Global.LevelNow.ToString());
			if(Global.MusicEff)
			{
				iTween.AudioTo(JMFUtils.gm.audioScript.player.gameObject,0f,1,1);
			}
			loading.nextSense="map";
			Instantiate(Resources.Load("loading"));
			closeTit();
			Global.isUI=false;
		}
	}
	public void MusicBtn()
	{
		if(Global.MusicEff)
		{
			Global.MusicEff=false;
			musicb.color=new Color(0.4f,0.01f,0.4f,1f);
			// Fades the Audiolib volume to 0. Turning music on instead restarts bgm on the game
			// manager's player and fades that up to 1.
			iTween.AudioTo(AudioSourceScript.Audiolib.gameObject,0f,1,0.00001f);
		}
		else
		{
			Global.MusicEff=true;
			musicb.color=Color.white;
			JMFUtils.gm.audioScript.player.clip=JMFUtils.gm.audioScript.audioLib.bgm;
			JMFUtils.gm.audioScript.player.Play();
			iTween.AudioTo(JMFUtils.gm.audioScript.player.gameObject,1f,1,0.00001f);
		}
		NGUITools.PlaySound(Global.ADO_Click);
		// The key is suffixed with IndexGreatUUID.jiamistr; SoundBtn saves its flag the same way.
		ES2.Save(Global.MusicEff,"Global.png?tag=MusicEff"+IndexGreatUUID.jiamistr);
	}
	public void SoundBtn()
	{
		if(Global.SoundEff)
		{
			Global.SoundEff=false;
			soundb.color=new Color(0.4f,0.01f,0.4f,1f);
		}
		else
		{
			Global.SoundEff=true;
			soundb.color=Color.white;
		}
		NGUITools.PlaySound(Global.ADO_Click);
		ES2.Save(Global.SoundEff,"Global.png?tag=SoundEff"+IndexGreatUUID.jiamistr);
	}
	public void PlayBtn()
	{
		closeTit();
	}
	private void closeTit()
	{
		// Time is restored before the shrink; ispaused and the blur stay until the tween completes
		// and the panel is destroyed.
		Time.timeScale=1f;
		LeanTween.scale(container.gameObject,new Vector3(0,0,1f),0.2f).setEase(LeanTweenType.easeInBack).setOnComplete(()=>{Global.blurBgCancen();ispaused=false;Destroy(gameObject);});
	}
	public void doRec()
	{
	}
	IEnumerator getShowRec()
	{
		if(Global.isRec)
		{
			RecBtn.color=Color.white;
		}
		else
		{
			RecBtn.color=new Color(0.4f,0.01f,0.4f,1f);
		}
		yield return new WaitForSeconds(0.5f);
		// Restarts itself every half second, so the button tint follows Global.isRec while the
		// panel lives.
		StartCoroutine("getShowRec");
	}
	public void recText(string txt)
	{
		rectxt.text=txt;
		rectxt.color=new Color32(255,255,255,255);
		// The label is first made fully opaque, so each message fades from full alpha to 0 over 3
		// seconds.
		TweenAlpha.Begin(rectxt.gameObject,3f,0f);
	}
}
