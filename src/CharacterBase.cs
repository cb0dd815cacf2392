using UnityEngine;
using System.Collections;

/// <summary>
/// A unit on the battlefield. Own units (mylayer 1024) walk right and enemies (2048) walk left
/// until doCatchemeny finds a living foe along raytas; then the attack animation's events reach
/// CharaterBrige, which calls the attack methods here.
/// </summary>
public class CharacterBase : MonoBehaviour {
	public CStates _CharecterStates = CStates.Idle;
	public bool isdeath = false;
	public bool bianfuable = false;
	public Chacter thisCharacater;
	public TeamEnum thisTeam;
	public int mylayer;
	public int FindLayer;
	public Vector3 raytas;
	public float AttackDistance;
	public float AttackValue;
	public float defenseValue;
	public float HPValue;
	public float HPValueBase;
	public float speed;
	public float critical;
	public float afterY;
	public GameObject ArchersJian;
	public SkeletonAnimation anima;
	public ParticleSystem follow;
	public ParticleSystem enboss3Eff;

	CharacterBase target;
	CStates nowState = CStates.Idle;
	bool isfrozen = false;
	bool isstunned = false;
	float atkRate = 1f;
	float spdRate = 1f;
	int flurryNo = 0;
	int soulsNo = 0;

	void Start(){
		bool own = mylayer == 1024 && Global.CharactersSlot.ContainsKey(thisCharacater.ToString());
		if(own || HPValue <= 0){
			// Own units at their "atk,def,hp,spd,cri,odds" levels; an enemy nothing has set up
			// (BattleManager.CreatEnEmy, or BattleScript for a gate) at level 0.
			string[] lv = (own ? Global.CharactersSlot[thisCharacater.ToString()] : "0,0,0,0,0,0").Split(',');
			AttackValue = AttackValues.getData(thisCharacater, int.Parse(lv[0])).x;
			defenseValue = DefenseValues.getData(thisCharacater, int.Parse(lv[1])).x;
			HPValue = HPValues.getData(thisCharacater, int.Parse(lv[2])).x;
			speed = SpeedValues.getData(thisCharacater, int.Parse(lv[3])).x;
			critical = CRIValues.getData(thisCharacater, int.Parse(lv[4])).x;
		}
		HPValueBase = HPValue;
		_CharecterStates = speed > 0 ? CStates.Walking : CStates.Idle;
		nowState = _CharecterStates;
		playState();
	}

	void Update(){
		if(isdeath){
			return;
		}
		if(_CharecterStates != nowState){
			nowState = _CharecterStates;
			playState();
		}
		if(isfrozen || isstunned || _CharecterStates != CStates.Walking){
			return;
		}
		if(doCatchemeny()){
			doAttackAnima();
			return;
		}
		float step = speed * spdRate * Time.deltaTime;
		Vector3 p = transform.localPosition;
		p.x += mylayer == 1024 ? step : -step;
		// An enemy drifts to its lane behind the gate, its depth following the lane bounds ymin/ymax.
		if(afterY != 0 && p.y != afterY){
			p.y = p.y < afterY ? (p.y + step > afterY ? afterY : p.y + step) : (p.y - step < afterY ? afterY : p.y - step);
			if(BattleManager.ymax > BattleManager.ymin){
				p.z = (p.y - BattleManager.ymin) / (BattleManager.ymax - BattleManager.ymin) * 28.25f + 1.75f;
			}
		}
		transform.localPosition = p;
	}

	void playState(){
		switch(_CharecterStates){
		case CStates.Walking:
			play(aniEnum.run, true);
			break;
		case CStates.Attack:
			play(aniEnum.attack1, false);
			break;
		case CStates.start:
			play(aniEnum.attack2, false);
			break;
		case CStates.Behit:
			play(aniEnum.behit, false);
			break;
		case CStates.Death:
			play(aniEnum.death, false);
			break;
		case CStates.Win:
			play(aniEnum.win, true);
			break;
		default:
			play(aniEnum.idle, true);
			break;
		}
	}

	void play(aniEnum ani,bool loop){
		if(anima != null){
			anima.state.SetAnimation(0, ani.ToString(), loop);
		}
	}

	void eff(GameObject prefab,Transform at){
		if(prefab != null){
			GameObject e = (GameObject)Instantiate(prefab, at.position, Quaternion.identity);
			e.SetActive(true);
			Destroy(e, 1f);
		}
	}

	public bool checkisAlive(){
		return !isdeath && HPValue > 0;
	}

	/// <summary>
	/// Finds the first living unit along raytas within AttackDistance on FindLayer and keeps it as the target.
	/// </summary>
	public bool doCatchemeny(){
		target = null;
		RaycastHit[] hits = Physics.RaycastAll(transform.position, raytas, AttackDistance, FindLayer);
		foreach(RaycastHit hit in hits){
			CharacterBase cb = hit.collider.gameObject.GetComponent<CharacterBase>();
			if(cb != null && cb != this && cb.checkisAlive()){
				target = cb;
				return true;
			}
		}
		return false;
	}

	public void doAttackAnima(){
		_CharecterStates = CStates.Attack;
		nowState = CStates.Attack;
		play(aniEnum.attack1, false);
	}

	bool hasTarget(){
		return (target != null && target.checkisAlive()) || doCatchemeny();
	}

	// A hit on t with this unit's hit sound, its critical variant for a crit.
	void hit(CharacterBase t,float damage,bool cri){
		AudioSourceScript.Audiolib.playHitSounds(thisCharacater, cri ? 1 : 0);
		t.beAttack(damage * atkRate, 0, thisCharacater);
	}

	/// <summary>
	/// A melee hit on the caught foe: critical when the event says so or at critical percent, for
	/// double damage (the plainest multiple).
	/// </summary>
	public void Attack(int iscri){
		if(!hasTarget()){
			return;
		}
		bool cri = iscri == 1 || Random.Range(0f, 100f) < critical;
		if(cri){
			eff(Global.baojiBoom, target.transform);
		}
		hit(target, cri ? AttackValue * 2 : AttackValue, cri);
	}

	public void ArchersAttack(){
		if(!hasTarget()){
			return;
		}
		if(ArchersJian != null){
			GameObject jian = (GameObject)Instantiate(ArchersJian, transform.position, Quaternion.identity);
			jian.SetActive(true);
			LeanTween.move(jian, target.transform.position, 0.3f);
			Destroy(jian, 0.3f);
		}
		hit(target, AttackValue, false);
	}

	/// <summary>
	/// Heals every living unit of its own side within AttackDistance by AttackValue, up to full HP.
	/// </summary>
	public void WarlockAddBlood(){
		CharacterBase[] all = (CharacterBase[])FindObjectsOfType(typeof(CharacterBase));
		foreach(CharacterBase cb in all){
			if(cb.mylayer == mylayer && cb.checkisAlive() && cb.HPValue < cb.HPValueBase && Mathf.Abs(cb.transform.position.x - transform.position.x) <= AttackDistance){
				cb.beAttack(-AttackValue, 0, thisCharacater);
			}
		}
	}

	/// <summary>
	/// The ball (Global.wizardsBallEff, sent by CharaterBrige) lands after 0.4 s and hits every foe in range.
	/// </summary>
	public IEnumerator WizardsAttack(){
		yield return new WaitForSeconds(0.4f);
		if(!isdeath){
			RaycastHit[] hits = Physics.RaycastAll(transform.position, raytas, AttackDistance, FindLayer);
			foreach(RaycastHit h in hits){
				CharacterBase cb = h.collider.gameObject.GetComponent<CharacterBase>();
				if(cb != null && cb.checkisAlive()){
					eff(Global.wizardslightEff, cb.transform);
					hit(cb, AttackValue, false);
				}
			}
		}
	}

	/// <summary>
	/// Marks the foe with Global.ENHeff and strikes it 0.3 s later.
	/// </summary>
	public IEnumerator ENHAttack(){
		if(hasTarget()){
			CharacterBase t = target;
			eff(Global.ENHeff, t.transform);
			yield return new WaitForSeconds(0.3f);
			if(!isdeath && t != null && t.checkisAlive()){
				hit(t, AttackValue, false);
			}
		}
	}

	/// <summary>
	/// Strikes the foe and, when ArchersJian is a freezing ball, shoots it at the foe too.
	/// </summary>
	public void ENJAttack(){
		if(!hasTarget()){
			return;
		}
		if(ArchersJian != null){
			GameObject ball = (GameObject)Instantiate(ArchersJian, transform.position, Quaternion.identity);
			ball.SetActive(true);
			EN6ShootBall sb = ball.GetComponent<EN6ShootBall>();
			if(sb != null){
				sb.init(target, 0f, false, gameObject);
			}
		}
		hit(target, AttackValue, false);
	}

	/// <summary>
	/// Takes damage less defence, at least 1; a negative damage heals up to HPValueBase. At 0 HP the
	/// unit dies.
	/// </summary>
	public void beAttack(float damage,int flag,Chacter attacker){
		if(isdeath){
			return;
		}
		if(damage < 0){
			HPValue = HPValue - damage > HPValueBase ? HPValueBase : HPValue - damage;
			eff(Global.addBloodEff, transform);
			return;
		}
		float d = damage - defenseValue;
		if(d < 1){
			d = 1;
		}
		HPValue -= d;
		eff(thisCharacater == Chacter.EGate ? Global.egateWallBehit : Global.bloodsmall, transform);
		AudioSourceScript.Audiolib.playBehitSounds(thisCharacater, 0);
		if(HPValue <= 0){
			HPValue = 0;
			die();
		}
	}

	void die(){
		isdeath = true;
		_CharecterStates = CStates.Death;
		nowState = CStates.Death;
		play(aniEnum.death, false);
		AudioSourceScript.Audiolib.playDeathSounds(thisCharacater, 0);
		if(thisCharacater == Chacter.EGate){
			NGUITools.PlaySound(AudioSourceScript.Audiolib.egateBoomSd);
			if(BattleManager.battleNow != null){
				BattleManager.battleNow.movetonext();
			}
		}else if(thisCharacater == Chacter.Camp){
			if(!waveDonetit.StageOver){
				GameObject tmp = (GameObject)Instantiate(Resources.Load("UI/waveDonetit"));
				tmp.GetComponent<waveDonetit>().init();
			}
		}else{
			// The death animation plays for a second before the unit goes.
			Destroy(gameObject, 1f);
		}
	}

	public void freeZe(float secs){
		StartCoroutine(stopFor(secs, true));
	}

	public void behit(bool ishit,float secs){
		if(ishit){
			StartCoroutine(stopFor(secs, false));
		}else{
			isstunned = false;
		}
	}

	// Frozen units stand idle, hit ones play behit; both walk on afterwards.
	IEnumerator stopFor(float secs,bool frozen){
		if(isdeath){
			yield break;
		}
		if(frozen){
			isfrozen = true;
			_CharecterStates = CStates.Idle;
		}else{
			isstunned = true;
			_CharecterStates = CStates.Behit;
		}
		yield return new WaitForSeconds(secs);
		if(frozen){
			isfrozen = false;
		}else{
			isstunned = false;
		}
		if(!isdeath && !isfrozen && !isstunned){
			_CharecterStates = CStates.Walking;
		}
	}

	/// <summary>
	/// The bugle: speed times value for secs.
	/// </summary>
	public void DoitmFlurry(float value,int secs){
		StartCoroutine(flurry(value, secs));
	}

	IEnumerator flurry(float value,int secs){
		int no = ++flurryNo;
		spdRate = value;
		yield return new WaitForSeconds(secs);
		if(no == flurryNo){
			spdRate = 1f;
		}
	}

	/// <summary>
	/// Spartan souls: attack times value for secs.
	/// </summary>
	public void DoitmSpartanSouls(float value,int secs){
		StartCoroutine(souls(value, secs));
	}

	IEnumerator souls(float value,int secs){
		int no = ++soulsNo;
		atkRate = value;
		yield return new WaitForSeconds(secs);
		if(no == soulsNo){
			atkRate = 1f;
		}
	}
}
