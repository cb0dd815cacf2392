/*
 * Gives a boss a volley attack. 4 s after Start, and then at random intervals, it enters the start
 * state, plays a sound and fires a projectile at the units along its ray.
 */
using UnityEngine;
using System.Collections;

public class boss4 : MonoBehaviour {
	public CharacterBase chacterBase;
	// Use this for initialization
	void Start (){
		StartCoroutine(stt());
		StartCoroutine(ramhaojiao());
	}
	IEnumerator stt(){
		yield return new WaitForSeconds(4);
		if(!chacterBase.isdeath){
			chacterBase._CharecterStates=CStates.start;
			yield return new WaitForSeconds(0.1f);
			NGUITools.PlaySound(AudioSourceScript.Audiolib.ENboss4Sd[0]);
			yield return new WaitForSeconds(0.5f);
			ENJAttack();
		}
	}

	/// <summary>
	/// Only the first 10 hits are considered and the camp is skipped. ArchersJian is activated
	/// first so that every copy is spawned active.
	/// </summary>
	public void ENJAttack(){
		RaycastHit[] hits = Physics.RaycastAll (this.transform.position,chacterBase.raytas, chacterBase.AttackDistance+10, chacterBase.FindLayer);
		int a=0;
		chacterBase.ArchersJian.SetActive(true);
		foreach (RaycastHit hit in hits) {
			if(a<10){
				CharacterBase horangeTarget = hit.collider.GetComponent<CharacterBase>();
				if(horangeTarget.thisCharacater!=Chacter.Camp){				
					GameObject horangeArrow = (GameObject)Instantiate (chacterBase.ArchersJian, this.transform.position, Quaternion.identity);
					EN6ShootBall horangeShootBall = horangeArrow.GetComponent<EN6ShootBall>();
					horangeShootBall.init(horangeTarget,0f,false,this.gameObject);
				}
			}
			a++;
		}
		AudioSourceScript.Audiolib.playHitSounds(chacterBase.thisCharacater,0);
	}
	IEnumerator ramhaojiao(){
		// Integer Range gives a 2–7 s wait, and values 0–3 out of 0–9 give a 40% chance.
		yield return new WaitForSeconds(Random.Range(2,8));
		if(!chacterBase.isdeath&&Random.Range(0,10)<=3){
			chacterBase._CharecterStates=CStates.start;
			yield return new WaitForSeconds(0.1f);
			NGUITools.PlaySound(AudioSourceScript.Audiolib.ENboss4Sd[0]);
			yield return new WaitForSeconds(0.5f);
			ENJAttack();
		}
		StartCoroutine(ramhaojiao());
	}
}
