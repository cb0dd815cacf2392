/*
 * Drives a boss that alternates between dropping rock panels onto the puzzle board and calling
 * down a burning patch on the battlefield. Start places it near the enemy gate, fst does one panel
 * drop after 3 s, and ramhaojiao then loops every 4 to 7 s. While the boss lives and the stage
 * runs, each loop picks an action from a 0–9 roll. crat chooses board cells and doPanle animates a
 * rock to each one and converts its front panel. The fire branch spawns a Boss6fireGround and
 * hands it this boss's ray, layer and attack value.
 */
using UnityEngine;
using System.Collections;

public class ENBoss6 : MonoBehaviour {
	public CharacterBase chacterBase;
	public GameObject panleRock;
	public GameObject fireEff;
	public GameObject fireGround;
	// Use this for initialization
	void Start () {
		transform.localPosition=new Vector3(BattleManager.battleNow.EgatePos[0].x-8,44,transform.localPosition.z);
		StartCoroutine(fst());
	}
	IEnumerator fst(){
		yield return new WaitForSeconds(3);
		chacterBase._CharecterStates=CStates.start;
		// Integer Random.Range excludes its upper bound, so miao is 0 or 1 and each roar clip
		// plays half the time.
		int miao=Random.Range(0,2);
		if(miao==1){
			NGUITools.PlaySound(AudioSourceScript.Audiolib.ENboss6Sd[0]);
		}else{
			NGUITools.PlaySound(AudioSourceScript.Audiolib.ENboss6Sd[1]);
		}
		yield return new WaitForSeconds(0.6f);
		crat();
		yield return new WaitForSeconds(1.5f);
		JMFUtils.gm.notifyBoardHasChanged();
		StartCoroutine(ramhaojiao());
	}
	IEnumerator ramhaojiao(){
		yield return new WaitForSeconds(Random.Range(4,8));
		if(!chacterBase.isdeath&&!waveDonetit.StageOver){
			// A roll of 0–2 (30%) drops panels, 3–8 (60%) starts the fire attack, and 9 does
			// nothing this round.
			int jj=Random.Range(0,10);
			if(jj<=2){
				chacterBase._CharecterStates=CStates.start;
				int miao=Random.Range(0,2);
				if(miao==1){
					NGUITools.PlaySound(AudioSourceScript.Audiolib.ENboss6Sd[0]);
				}else{
					NGUITools.PlaySound(AudioSourceScript.Audiolib.ENboss6Sd[1]);
				}
				yield return new WaitForSeconds(0.6f);
				crat();
				yield return new WaitForSeconds(1.5f);
				JMFUtils.gm.notifyBoardHasChanged();
			}else if(jj<=8){
				chacterBase._CharecterStates=CStates.Attack;
				NGUITools.PlaySound(AudioSourceScript.Audiolib.ENboss6Sd[2]);
				yield return new WaitForSeconds(1.3f);
				iTween.ShakePosition(BattleManager.battleNow.gameObject, new Vector3(0.8f,0.8f,0),4);
				yield return new WaitForSeconds(0.2f);
				GameObject feff=(GameObject)Instantiate (fireEff,new Vector3(transform.position.x,transform.position.y,transform.position.z-0.38f),Quaternion.identity);
				yield return new WaitForSeconds(2f);
				float posx=0f;
				posx=BattleManager.battleNow.Camp.transform.position.x+5f;
				RaycastHit[] hits = Physics.RaycastAll (transform.position,chacterBase.raytas, 30, chacterBase.FindLayer);
				if(hits.Length>0){
					int mu=Random.Range(0,hits.Length);
					posx=hits[mu].collider.transform.position.x+5;
					// Targets a random unit hit by the ray but never closer than 5 past the camp.
					// With no hit, the fire lands at the gate.
					if(posx<BattleManager.battleNow.Camp.transform.position.x+5){
						posx=BattleManager.battleNow.Camp.transform.position.x+5;
					}
				}else{
					posx=BattleManager.battleNow.EgatePos[0].x;
				}
				GameObject eet=(GameObject)Instantiate (fireGround,new Vector3(posx,transform.position.y,transform.position.z),Quaternion.identity);
				eet.transform.parent=BattleManager.chacterInbattlePare.transform;
				eet.transform.transform.localPosition=new Vector3(eet.transform.transform.localPosition.x,42,1.8f);
				Boss6fireGround bsf=eet.GetComponent<Boss6fireGround>();
				bsf.raytas=chacterBase.raytas;
				bsf.layerMask=chacterBase.FindLayer;
				bsf.perattck=chacterBase.AttackValue;
			}
		}
		// The loop restarts unconditionally, so it keeps polling after death or stage end.
		StartCoroutine(ramhaojiao());
	}
	BetterList<Vector2> creatPanlesPos=new BetterList<Vector2>();
	public void crat(){
		creatPanlesPos.Clear();
		int num=Random.Range(3,6);
		// Failed picks undo i, so 3 to 5 cells are found unless 1000 draws run out first. A cell
		// qualifies if it has a basic panel, an empty front panel, no suggested piece, and was not
		// already chosen.
		for(int i=0,draws=0;i<num&&draws<1000;i++,draws++){
			int kk=Random.Range(JMFUtils.gm.boardWMin,JMFUtils.gm.boardWMax);
			int ll=Random.Range(JMFUtils.gm.boardHMin,JMFUtils.gm.boardHMax);
			if(JMFUtils.gm.board[kk,ll].panel.pnd is BasicPanel&&JMFUtils.gm.board[kk,ll].panelFront.pnd is EmptyPanel&&!JMFUtils.gm.suggestedPieces.Contains(JMFUtils.gm.board[kk,ll].piece.thisPiece)&&!creatPanlesPos.Contains(new Vector2(kk,ll))){
				creatPanlesPos.Add(new Vector2(kk,ll));
				StartCoroutine(doPanle(kk,ll));
			}else{
				i--;
			}
		}
	}
	IEnumerator doPanle(int x,int y){
		yield return new WaitForSeconds(Random.Range(0,0.6f));
		GameObject panle=(GameObject)Instantiate (panleRock);
		// Converts the boss position from the battle camera to the puzzle camera, so the rock
		// starts over the boss in the board view.
		Vector3 pos2=BattleManager.battleCam.WorldToScreenPoint(transform.position);
		pos2=Global.PazzleCam.ScreenToWorldPoint(pos2);
		// The 1.2 s lifetime equals the 0.7 s rise plus the 0.5 s flight, so the rock disappears
		// as it lands.
		Destroy(panle,1.2f);
		panle.transform.position=new Vector3(pos2.x,pos2.y+5.5f,1);
		panle.transform.localScale=new Vector3(0.2f,0.2f,1);
		LeanTween.rotateAround(panle,Vector3.forward,Random.Range(1000,3000),2);
		LeanTween.moveY(panle,pos2.y+10,0.6f).setEase(LeanTweenType.easeOutBack);
		yield return new WaitForSeconds(0.7f);
		pos2=JMFUtils.gm.board[x,y].position;
		LeanTween.move(panle,new Vector3(pos2.x,pos2.y,-12),0.5f).setEase(LeanTweenType.easeInOutCirc);
		LeanTween.scale(panle,Vector3.one,0.5f);
		yield return new WaitForSeconds(0.5f);
		JMFUtils.gm.board[x,y].panelFront.setType(JMFUtils.gm.GetComponent<BoardLayout>().panelScripts[2],0,true);
		NGUITools.PlaySound(AudioSourceScript.Audiolib.ENboss2Sd[1]);
	}
}
