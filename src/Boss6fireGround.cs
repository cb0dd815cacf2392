/*
 * Damages every unit its ray crosses at fixed intervals, then removes itself. ENBoss6 sets raytas,
 * layerMask and perattck right after instantiating it, before Start runs.
 */
using UnityEngine;
using System.Collections;

public class Boss6fireGround : MonoBehaviour {
	public Vector3 raytas;
	public int layerMask;
	public float perattck;
	public AudioSource ds;
	private int i=0;
	private Vector3 pos;
	private CharacterBase targt;
	// Use this for initialization
	void Start () {
		if(Global.SoundEff){
			ds.Play();
			StartCoroutine(stopmusd());
		}
		pos=new Vector3(this.transform.position.x+9,transform.position.y,transform.position.z);
		StartCoroutine(doAttack());
		Destroy(this.gameObject,11);
	}
	IEnumerator stopmusd(){
		yield return new WaitForSeconds(8);
		iTween.AudioTo(this.gameObject, 0f, 1f, 1.5f);
	}
	IEnumerator doAttack(){
		// Each pass waits 2 s and i is capped at 4, so hits land at 2, 4, 6 and 8 s, all before
		// the 11 s Destroy.
		yield return new WaitForSeconds(2);
		if(i<4){
			i++;
			RaycastHit[] hits = Physics.RaycastAll (pos,raytas, 15.5f, layerMask);
			foreach (RaycastHit hit in hits) {
				targt=(CharacterBase) hit.collider.gameObject.GetComponent("CharacterBase");
				targt.beAttack(perattck,0,Chacter.ENboss6);
			}
			StartCoroutine(doAttack());
		}
	}
}
