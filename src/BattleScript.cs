/*
 * Drives a sequence of enemy gates along a side-scrolling battle. Start spawns one gate per
 * EgatePos entry under battle, keeps only the first active, and creates the player's camp from the
 * Cha/Camp resource. Each call to movetonext consumes the front entry of the parallel lists
 * EgatePos, EgateObj, Waves and AddBushu, reveals the next gate, slides the battle and background
 * layers, runs the camp forward and applies the bonus from AddBushu. When no further gate remains,
 * it instead shows the waveDonetit popup once, flags game over and slows time. Coroutines then
 * play the gate sound and activate the next wave after a delay, and campdone halts the camp's run
 * when its tween ends.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BattleScript : MonoBehaviour {
	public GameObject battle ;

	/// <summary>
	/// Per gate: x is its local x, y its starting HP, and z its local y. Entry 0 is the current
	/// gate, and movetonext drops it.
	/// </summary>
	public List<Vector3> EgatePos = new List<Vector3>();
	public List<GameObject> EgateObj = new List<GameObject>();
	public 	List<GameObject> Waves = new List<GameObject>();
	/// <summary>
	/// Read at index 0 on each transition to a further gate and then removed, so it needs one entry
	/// per such transition.
	/// </summary>
	public List<int> AddBushu = new List<int>();
	public Vector3 CampPos;
	public CharacterBase Camp;
	
	private Vector3 egateScreenpos;
	public List<Vector2>  EgateGo = new List<Vector2>();
	public List<Vector2>  EgateAfter = new List<Vector2>();
	
	
	public GameObject yuanshan1;
	public GameObject yuanshan2;
	public GameObject jinshan;
	
	/// <summary>
	/// Makes the finish popup and game-over flags fire only once.
	/// </summary>
	private bool isgouver = false;
	
	// Use this for initialization
	void Start () {

		for(int i = 0 ; i < EgatePos.Count; i++)
		{
			GameObject gate = (GameObject)Instantiate(EgateObj[i]);
			gate.transform.parent = battle.transform;
			float posz = EgatePos[i].z;
			// A zero z counts as unset and falls back to the height 14.6.
			if(posz == 0)
			{
				posz = 14.6f;
				
			}
			gate.transform.localPosition = new Vector3(EgatePos[i].x , posz,39.4f);
			CharacterBase tmpEnemy = gate.GetComponent<CharacterBase>();
			tmpEnemy.HPValue = EgatePos[i].y;
			
			EgateObj[i] = gate;
			// Later gates stay hidden until movetonext reaches them.
			if(i!= 0)
			{
				EgateObj[i].SetActive(false);
			}
		}

		//创建我方车体
		GameObject Campobj = (GameObject)Instantiate(Resources.Load("Cha/Camp"),CampPos,Quaternion.identity);
		Campobj.transform.parent = battle.transform;
		Campobj.transform.localPosition = CampPos;
		Camp = Campobj.GetComponent<CharacterBase>();
		
		BattleManager.startpos = GameObject.Find("startPostion");
		BattleManager.chacterInbattlePare = GameObject.Find("CharatersParent");
		BattleManager.chacterInbattlePareTrans = BattleManager.chacterInbattlePare.transform;
		Campobj.transform.parent = BattleManager.chacterInbattlePare.transform;
		egateScreenpos = BattleManager.battleCam.WorldToScreenPoint(EgatePos[0]);
	}
	

	
	public void movetonext()
	{

		if(EgatePos.Count > 1)
		{
			// Example: current gate at x 20 and next at x 5 gives 15, so battle slides +15 and the
			// camp -15 in local x.
			float separate = EgatePos[0].x - EgatePos[1].x;
			
			EgatePos.RemoveAt(0);
			EgateObj.RemoveAt(0);
			
			EgateObj[0].SetActive(true);
			Destroy(Waves[0]);
			Waves.RemoveAt(0);
			
			if(EgateGo.Count > 1)
			{
				EgateGo.RemoveAt(0);
			}
			
			if(EgateAfter.Count > 1)
			{
				EgateAfter.RemoveAt(0);
			}
			
			
			LeanTween.moveLocalX(battle ,battle.transform.localPosition.x +separate ,4.0f);
			
			
			
			if(yuanshan1 != null)
			{
				
				LeanTween.moveLocalX(yuanshan1 ,yuanshan1.transform.position.x - 10.0f,4.0f);
			}
			if(yuanshan2 != null)
			{
				
				LeanTween.moveLocalX(yuanshan2 ,yuanshan2.transform.position.x - 5.0f,4.0f);
			}
			if(jinshan != null)
			{
				LeanTween.moveLocalX(jinshan ,jinshan.transform.position.x - 15.0f,4.0f);
			}
			
			
			// The camp loops its run animation until this 6-second tween completes and campdone
			// stops it.
			LeanTween.moveLocalX(Camp.gameObject ,Camp.transform.localPosition.x -separate ,6.0f).setOnComplete(campdone);
			Camp.anima.state.SetAnimation(0,aniEnum.run.ToString(),true);
			
			if(Camp.follow!= null)
				Camp.follow.Play();
			
			
			
			
			if(JMFUtils.wc.isMaxMovesGame)
			{
				JMFUtils.gm.moves = JMFUtils.gm.moves - AddBushu[0];
				JMFUtils.wc.movesM = Global.Items_getMd5(JMFUtils.gm.moves.ToString(),Global.LevelNow.ToString()+Global.UUID +"dsgd888" );
				
			}
			else if(JMFUtils.wc.isTimerGame)
			{
				// Used time is folded into TimeGiven with the bonus, and the keeper restarts: 60
				// given, 20 used and bonus 10 give 50.
				JMFUtils.wc.TimeGiven = JMFUtils.wc.TimeGiven - JMFUtils.wc.timeKeeper+ AddBushu[0];
				JMFUtils.wc.timeKeeper = 0;
				
			}
			
			
			
			
			
			if(AddBushu[0] > 0)
			iTween.PunchScale(JMFUtils.wc.movesText.gameObject,new Vector3(3,3,3),1);
			AddBushu.RemoveAt(0);
			
			
			
			StartCoroutine("playEgateSound");
			
			
			
			// Non-gate characters with mylayer 2048 take ten times their base HP from the camp;
			// ENK ones get bianfuable set first.
			CharacterBase[] tmpcs = (CharacterBase[]) FindObjectsOfType(typeof(CharacterBase));
			foreach(CharacterBase cc in tmpcs)
			{
				
				if(cc.mylayer == 2048)
				{
					if(cc.thisCharacater != Chacter.EGate)
					{
						if(cc.thisCharacater == Chacter.ENK)
						{
							cc.bianfuable = true;
							
							cc.beAttack(cc.HPValueBase*10,0,Chacter.Camp);
						}
						cc.beAttack(cc.HPValueBase*10,0,Chacter.Camp);
					}
				}
			}
		}
		else
		{
			if(!isgouver)
			{
				isgouver = true;
				GameObject tmp = (GameObject)Instantiate(Resources.Load("UI/waveDonetit"));
				waveDonetit go = tmp.GetComponent<waveDonetit>();
				go.init();
				JMFUtils.gm.isGameOver = true;
				JMFUtils.gm.canMove = false;
				
				// This also stretches battledone's scaled 2.5-second wait to 12.5 real seconds.
				Time.timeScale = 0.2f;
			}
			
		}
		// Runs in both branches; with no waves left it only waits.
		StartCoroutine("battledone");
		
		
	
	}
	
	
	IEnumerator playEgateSound(){
		yield return new WaitForSeconds(0.6f);
		NGUITools.PlaySound(AudioSourceScript.Audiolib.egateDone, 1.0f);	
		
		Camp.GetComponent<AudioSource>().Play();
	}
	
	
	IEnumerator battledone(){
		
		
		yield return new WaitForSeconds(2.5f);
		
		if(Waves.Count > 0)
		{
			
			Waves[0].SetActive(true);
		}
		
		
	}
	
	
	
	void campdone()
	{
		Camp.GetComponent<AudioSource>().Stop();

		if(Camp.follow!= null)
			Camp.follow.Stop();
			
		Camp.anima.state.SetAnimation(0,aniEnum.run.ToString(),false);
	}

}
