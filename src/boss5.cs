/*
 * Makes a boss leave the field and reappear elsewhere. ramhaojiao rolls every 2 to 7 s and, with a
 * 50% chance, shows a departing effect and moves the boss 500 units right. BianFuBack then brings
 * it back near a unit, sends it off once more, returns it to the gate area and clears isgo. While
 * isgo is set, no new trip can start.
 */
using UnityEngine;
using System.Collections;

public class boss5:MonoBehaviour {
	public CharacterBase chacterBase;
	/// <summary>
	/// Stays true if the stage ends mid-trip, because it is cleared only on the final return.
	/// </summary>
	public bool isgo=false;
	// Use this for initialization
	void Start () {
		transform.localPosition=new Vector3(BattleManager.battleNow.EgatePos[0].x-4,43,transform.localPosition.z);
		StartCoroutine(ramhaojiao());
	}
	IEnumerator ramhaojiao(){
		yield return new WaitForSeconds(Random.Range(2,8));
		if(!chacterBase.isdeath&&!isgo&&!waveDonetit.StageOver){
			if(Random.Range(0,10)<=4){
				isgo=true;
				chacterBase._CharecterStates=CStates.start;
				NGUITools.PlaySound(AudioSourceScript.Audiolib.ENboss5Sd[0]);
				yield return new WaitForSeconds(0.25f);
				chacterBase.ArchersJian.SetActive(true);
				// The departing effect is spawned from ArchersJian above the boss at double scale
				// and plays run. The boss itself is moved out of view rather than hidden.
				Vector3 pos=new Vector3(transform.position.x,transform.position.y+10,transform.position.z-1);
				GameObject tepbf=(GameObject)Instantiate (chacterBase.ArchersJian,pos,Quaternion.identity);
				tepbf.transform.localScale=new Vector3(2f,2f,2f);
				tk2dSpriteAnimator anim=tepbf.GetComponent<tk2dSpriteAnimator>();
				anim.Play("run");
				transform.position=new Vector3(transform.position.x+500f,transform.position.y,transform.position.z);
				StartCoroutine(BianFuBack());
				NGUITools.PlaySound(AudioSourceScript.Audiolib.ENKInOutSd[1]);
			}
		}
		StartCoroutine(ramhaojiao());
	}
	IEnumerator BianFuBack(){
		yield return new WaitForSeconds(3);
		if(!waveDonetit.StageOver){
		float posx=0f;
		posx=BattleManager.battleNow.Camp.transform.position.x+7f;
		// One time in four it lands 7 past the camp. Otherwise it lands beside a random unit on
		// its ray, clamped to at least that point, or at the gate if the ray hits nothing.
		if(Random.Range(0,4)==0){
			posx=BattleManager.battleNow.Camp.transform.position.x+7f;
		}else{
			RaycastHit[] hits = Physics.RaycastAll (transform.position,chacterBase.raytas, 600, chacterBase.FindLayer);
			if(hits.Length>0){
				int mu=Random.Range(0,hits.Length);
				posx=hits[mu].collider.transform.position.x+7f;
				if(posx<BattleManager.battleNow.Camp.transform.position.x+7){
					posx=BattleManager.battleNow.Camp.transform.position.x+7;
				}
			}else{
				posx=BattleManager.battleNow.EgatePos[0].x-4f;
			}
		}
		transform.position=new Vector3(posx,transform.position.y,transform.position.z);
		Vector3 pos=new Vector3(transform.position.x-1,transform.position.y+6,transform.position.z-1);
		GameObject tepbf=(GameObject)Instantiate (chacterBase.ArchersJian,pos,Quaternion.identity);
		tk2dSpriteAnimator anim=tepbf.GetComponent<tk2dSpriteAnimator>();
		anim.Play("runback");
		NGUITools.PlaySound(AudioSourceScript.Audiolib.ENKInOutSd[0]);
		// After 4.5 s on the field it leaves again the same way, and 3 s later it is placed back
		// at the gate offset it started from.
		yield return new WaitForSeconds(4.5f);
		if(!waveDonetit.StageOver){
			chacterBase._CharecterStates=CStates.start;
			NGUITools.PlaySound(AudioSourceScript.Audiolib.ENboss5Sd[0]);
			yield return new WaitForSeconds(0.25f);
			pos=new Vector3(transform.position.x,transform.position.y+10,transform.position.z-1);
			GameObject tepbf1=(GameObject)Instantiate (chacterBase.ArchersJian,pos,Quaternion.identity);
			tepbf1.transform.localScale=new Vector3(2f,2f,2f);
			tk2dSpriteAnimator anim1=tepbf1.GetComponent<tk2dSpriteAnimator>();
			anim1.Play("run");
			transform.position=new Vector3(transform.position.x+500f,transform.position.y,transform.position.z);
			NGUITools.PlaySound(AudioSourceScript.Audiolib.ENKInOutSd[1]);
			yield return new WaitForSeconds(3);
			if(!waveDonetit.StageOver){
				transform.localPosition=new Vector3(BattleManager.battleNow.EgatePos[0].x-4,43,transform.localPosition.z);
				pos=new Vector3(transform.position.x-1,transform.position.y+6,transform.position.z-1);
				GameObject tepbf2=(GameObject)Instantiate (chacterBase.ArchersJian,pos,Quaternion.identity);
				tk2dSpriteAnimator anim2=tepbf2.GetComponent<tk2dSpriteAnimator>();
				anim2.Play("runback");
				NGUITools.PlaySound(AudioSourceScript.Audiolib.ENKInOutSd[0]);
				isgo=false;
			}
		}
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
