/*
 * Shows one level goal in the HUD as a count-over-total text that pops when it changes and turns
 * green with a check mark once met. Score goals display a number and are updated from outside
 * through show, which also adds points to the game score. Every other goal type shows a sprite and
 * is polled by refesh every half second from JMFUtils.wc and static WinningConditions counters.
 * tepct remembers the last polled count so shakes happen only on change, and isok keeps the check
 * mark from being set twice.
 */
using UnityEngine;
using System.Collections;

public class CollectNumItem : MonoBehaviour {
	public CollectEnum thisCollect;
	
	public tk2dTextMesh num;
	public tk2dSprite other;
	public tk2dTextMesh CollectCount;
	
	public HUDPopUp scorePop;
	public GameObject gou;
	
	bool isok = false;
	
	/// <summary>
	/// Starts at -1 so the first polled count differs from it.
	/// </summary>
	int tepct = -1;
	int numscore = 0;
	void Start () {
		isok = false;
		// Only non-Score goals start the polling coroutine.
		if(thisCollect == CollectEnum.Score)
		{
			num.gameObject.SetActive(true);
			other.gameObject.SetActive(false);
		}
		else
		{
			other.gameObject.SetActive(true);
			num.gameObject.SetActive(false);
			StartCoroutine("refesh");
		}
		

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Example: colct 3 and thecount 5 show 3/5, which turns green once colct reaches 5. The
	/// parameter numscore hides the field of that name.
	/// </summary>
	public void show(int colct,int thecount,int numscore)
	{
		
		
		// Both texts pop to 1.8, and their completion callbacks scale them back to 1.
		LeanTween.scale(CollectCount.gameObject,new Vector3(1.8f,1.8f,1.8f),0.2f).setEase(LeanTweenType.easeInCirc).setOnComplete(scoretxtCom);
		LeanTween.scale(num.gameObject,new Vector3(1.8f,1.8f,1.8f),0.1f).setEase(LeanTweenType.easeInCirc).setOnComplete(scoreCom);
		
		
		CollectCount.text = colct.ToString()+"/"+thecount.ToString();
		if(colct >= thecount)
		{
			CollectCount.color = Color.green;
			num.color = Color.green;
			if(!isok)
			{
				
				isok = true;
				gou.SetActive(true);
			}
		}
		

		JMFUtils.gm.audioScript.playSound(PlayFx.PLUSGO);
		
		if(thisCollect == CollectEnum.Score)
		{
			// Points are added only when scoreSig matches the signature of the current score,
			// after which the signature is recomputed for the new total. On a mismatch the score
			// becomes 0.
			if(JMFUtils.gm.scoreSig == Global.Items_getMd5(JMFUtils.gm.score.ToString(),Global.LevelNow.ToString()+"sc"))
			{
				JMFUtils.gm.score =JMFUtils.gm.score + numscore;
				JMFUtils.gm.scoreSig = Global.Items_getMd5(JMFUtils.gm.score.ToString(),Global.LevelNow.ToString()+"sc");
			}
			else
			{
				JMFUtils.gm.score = 0;
			}
			
			// Integer Random.Range excludes the upper bound, giving 0 to 8.
			scorePop.display(numscore,UnityEngine.Random.Range(0,9));
			
	
			
			
		}
		
		
	}
	
	
	IEnumerator refesh()
	{
		
		// shaded, chain and rock count down. They turn green at 0 and do not shake while the count
		// still equals its starting total.
		if(thisCollect ==  CollectEnum.shaded)
		{
			CollectCount.text = JMFUtils.wc.shaderNow.ToString()+"/"+JMFUtils.wc.shaderCount.ToString();
			if(tepct != JMFUtils.wc.shaderNow && JMFUtils.wc.shaderNow != JMFUtils.wc.shaderCount)
			{
				tepct = JMFUtils.wc.shaderNow;
				shake();
				if(JMFUtils.wc.shaderNow == 0)
				{
					CollectCount.color = Color.green;
					other.color = Color.green;
					
					if(!isok)
					{
						isok = true;
						gou.SetActive(true);
					}
				}
			}
		}
		else if( thisCollect ==  CollectEnum.chain)
		{
			CollectCount.text = JMFUtils.wc.chainNow.ToString()+"/"+JMFUtils.wc.chainCount.ToString();
			if(tepct != JMFUtils.wc.chainNow && JMFUtils.wc.chainNow != JMFUtils.wc.chainCount)
			{
				tepct = JMFUtils.wc.chainNow;
				shake();
				if(JMFUtils.wc.chainNow == 0)
				{
					CollectCount.color = Color.green;
					other.color = Color.green;
					
					if(!isok)
					{
						isok = true;
						gou.SetActive(true);
					}
				}
			}
		}
		else if( thisCollect ==  CollectEnum.rock)
		{
			CollectCount.text = JMFUtils.wc.rockNow.ToString()+"/"+JMFUtils.wc.rockCount.ToString();
			
			if(tepct != JMFUtils.wc.rockNow && JMFUtils.wc.rockNow != JMFUtils.wc.rockCount)
			{
				tepct = JMFUtils.wc.rockNow;
				shake();
				if(JMFUtils.wc.rockNow == 0)
				{
					CollectCount.color = Color.green;
					other.color = Color.green;
					
					if(!isok)
					{
						isok = true;
						gou.SetActive(true);
					}
				}
			}
		}
		else if( thisCollect ==  CollectEnum.grow)
		{
			// grow and Treasure count up and turn green on reaching the total. tepct is not
			// updated then, so this block repeats each poll, and isok leaves gou as is.
			CollectCount.text = WinningConditions.nowGrowCount+"/"+JMFUtils.wc.GrowCount.ToString();
			
			if(tepct != WinningConditions.nowGrowCount)
			{
				if(WinningConditions.nowGrowCount != JMFUtils.wc.GrowCount)
				{
					tepct = WinningConditions.nowGrowCount;
					shake();
				}
				if(WinningConditions.nowGrowCount == JMFUtils.wc.GrowCount)
				{
					CollectCount.color = Color.green;
					other.color = Color.green;
					
					if(!isok)
					{
						isok = true;
						gou.SetActive(true);
					}
				}
			}
		}
		else if( thisCollect ==  CollectEnum.Treasure)
		{
			CollectCount.text = JMFUtils.wc.treasuresCollected.ToString()+"/"+JMFUtils.wc.numOfTreasures.ToString();
			
			if(tepct != JMFUtils.wc.treasuresCollected)
			{
				if(JMFUtils.wc.treasuresCollected != JMFUtils.wc.numOfTreasures)
				{
					tepct = JMFUtils.wc.treasuresCollected;
					shake();
				}
				if(JMFUtils.wc.treasuresCollected == JMFUtils.wc.numOfTreasures)
				{
					CollectCount.color = Color.green;
					other.color = Color.green;
					
					if(!isok)
					{
						isok = true;
						gou.SetActive(true);
					}
				}
			}
		}
		else if( thisCollect ==  CollectEnum.Gobin)
		{
			CollectCount.text =  WinningConditions.NowGobinCout.ToString()+"/"+JMFUtils.wc.GobinCount.ToString();
			
			if(tepct !=WinningConditions.NowGobinCout)
			{
				if(WinningConditions.NowGobinCout != JMFUtils.wc.GobinCount)
				{
					tepct = WinningConditions.NowGobinCout;
					shake();
				}
				// Gobin shakes on any change short of its total but turns green only at 0.
				if(WinningConditions.NowGobinCout == 0)
				{
					CollectCount.color = Color.green;
					other.color = Color.green;
					
					if(!isok)
					{
						isok = true;
						gou.SetActive(true);
					}
				}
			}
		}
		// Polls every 0.5 s of scaled time by starting a fresh copy of itself. The loop ends only
		// when the object is disabled or destroyed.
		yield return  new WaitForSeconds(0.5f);;
		StartCoroutine("refesh");
		
	}
	
	/// <summary>
	/// Only the counter text pulses; the sprite keeps its scale.
	/// </summary>
	void shake(){
		LeanTween.scale(CollectCount.gameObject,new Vector3(1.8f,1.8f,1.8f),0.2f).setEase(LeanTweenType.easeInCirc).setOnComplete(scoretxtCom);
	}
	
	void scoreComother(){
		LeanTween.scale(other.gameObject,new Vector3(1.0f,1.0f,1.0f),0.2f).setEase(LeanTweenType.easeInOutCirc);
		
	}
	
	void scoreCom()
	{
		LeanTween.scale(num.gameObject,new Vector3(1f,1f,1f),0.2f).setEase(LeanTweenType.easeInOutCirc);
		
	}
	
	void scoretxtCom()
	{
		LeanTween.scale(CollectCount.gameObject,new Vector3(1f,1f,1f),0.3f).setEase(LeanTweenType.easeInOutCirc);
	}
	
	
}
