/*
 * Loads the battle's prefabs into static lookup tables and spawns units onto the battlefield. On
 * Awake the stage prefab for Global.LevelNow is placed under anchor, the camera is cached, and
 * initBattle fills AllChacters, AllGems, AllEnemies and ChactAnimi from Resources. CreatCharacater
 * and CreatEnEmy then read those tables along with startpos, chacterInbattlePare, ymin, ymax and
 * battleNow, which must be assigned before either spawn method is called. Every field except
 * anchor is static, so one set of tables is shared by all instances.
 */
using UnityEngine;
using System.Collections.Generic;

public class BattleManager : MonoBehaviour {
	/// <summary>
	/// Growth passed to increaseMaxnum by CreatCharacater. It is reset to 0 on each call, so unit
	/// types missing from the switch add nothing.
	/// </summary>
	private static int incresNum=0;
	public GameObject anchor;
	public static GameObject chacterInbattlePare;
	public static Transform chacterInbattlePareTrans;
	public static GameObject startpos;
	public static BattleScript battleNow;
	public static Camera battleCam;
	public static float ymin;
	public static float ymax;
	public static List<Chacter> InbattleChacter= new List<Chacter>();
	/// <summary>
	/// Player unit prefabs keyed by enum name. initBattle fills it and both spawn methods read it.
	/// </summary>
	public static Dictionary<string, GameObject> AllChacters=new  Dictionary<string, GameObject>();
	/// <summary>
	/// Enemy prefabs, which initBattle uses only to spawn each one once.
	/// </summary>
	public static List<GameObject> AllEnemies=new  List<GameObject>();
	public static Dictionary<string, GameObject> AllGems=new  Dictionary<string, GameObject>();
	public static Dictionary<string, GameObject> ChactAnimi=new  Dictionary<string, GameObject>();
	/// <summary>
	/// Enum names double as resource paths, so each Chacter member needs a matching prefab. The
	/// ContainsKey guards stop a repeat call from reloading entries already cached.
	/// </summary>
	public static void initBattle(){
		string[] strs = System.Enum.GetNames(typeof(Chacter));
		foreach (string s in strs) {
			if(s!="None"){
				if(!BattleManager.AllChacters.ContainsKey(s)){
					if(s!="Coins"){
						AllChacters[s]=(GameObject)Resources.Load("Cha/"+s);
					}
				}
				if(!AllGems.ContainsKey(s)){
					AllGems[s]=(GameObject)Resources.Load("Gems/Gem_"+s);
				}
			}
		}
		// Members above 900 are loaded as enemies and members below 900 get an animation prefab. A
		// member equal to 900 falls in neither branch.
		foreach (int d in System.Enum.GetValues(typeof(Chacter)))
		{
			if(d>900){
				string name=System.Enum.GetName(typeof(Chacter),d);
				if(name!="EGate"){
					AllEnemies.Add((GameObject)Resources.Load("Cha/"+name));
				}
			}
			if(d<900){
				string name=System.Enum.GetName(typeof(Chacter),d);
				if(!ChactAnimi.ContainsKey(name)){
					ChactAnimi[name]=(GameObject)Resources.Load ("ChacterAnimi/"+name);
				}
			}
		}
		// Each enemy and animation prefab is created once far off-screen and destroyed after 0.1
		// s, so its first instantiation happens during setup rather than mid-battle.
		foreach(GameObject enn in AllEnemies){
			GameObject tepbf=(GameObject)Instantiate (enn,new Vector3(500f,100f,-100f),Quaternion.identity);
			Destroy(tepbf,0.1f);
		}
		foreach(KeyValuePair<string, GameObject> kvp in ChactAnimi){
			// Animation resources that failed to load are stored as null and skipped here.
			if(kvp.Value!=null){
				GameObject tepbf=(GameObject)Instantiate (kvp.Value,new Vector3(1000f,1000f,-1000f),Quaternion.identity);
				Destroy(tepbf,0.1f);
			}
		}
	}
	/// <summary>
	/// Spawns a player unit, or for Coins adds Global.Coinsper to the score instead. It does
	/// nothing once the stage is over.
	/// </summary>
	public static void CreatCharacater(Chacter chat){
		incresNum=0;
		if(waveDonetit.StageOver){return;}
		if(chat!=Chacter.Coins){
			GameObject mm=(GameObject) GameObject.Instantiate (AllChacters[chat.ToString()], new Vector3(-50f,50f,0f), Quaternion.identity); 
			// Placing the unit at y 1000 keeps it off the field until its local position is set
			// below.
			mm.transform.position=new Vector3(startpos.transform.position.x,1000f,100f);
			mm.transform.parent=chacterInbattlePare.transform;
			float y=Random.Range(BattleManager.ymin,BattleManager.ymax);
			// Depth comes from where y falls in the gate range. With the fallback range 41.9–46.7
			// and y = 44.3: (2.4/4.8)*28.25+1.75 = 15.875, so z spans 1.75 to 30.
			Vector2 gateGo=battleNow.EgateGo.Count>0?battleNow.EgateGo[0]:new Vector2(41.9f,46.7f);
			Vector3 gateZuoShou=new Vector3(mm.transform.localPosition.x,y,(y-gateGo.x)/(gateGo.y-gateGo.x)*28.25f+1.75f) ;
			mm.transform.localPosition=gateZuoShou;
			AudioSourceScript.Audiolib.playOutSounds(chat,0);
		}else{
			JMFUtils.gm.increaseScore(Global.Coinsper, 0, 0, 0, true);
		}
		// The first spawn of a battle marks it started and spends one Life.
		if(!JMFUtils.gm.startFlag){
			JMFUtils.gm.startFlag=true;
			Global.AddItemsCount(ItemsEnum.Life,-1);
		}
		switch(chat){
			case Chacter.Peasants:
				incresNum=100;
				break;
			case Chacter.Swordsmen:
				incresNum=120;
				break;
			case Chacter.Pikemen:
				incresNum=150;
				break;
			case Chacter.Archers:
				incresNum=130;
				break;
			case Chacter.SergeantSwordsmen:
				incresNum=150;
				break;
			case Chacter.EagleWarrior:
				incresNum=220;
				break;
			case Chacter.Warlock:
				incresNum=250;
				break;
			case Chacter.ArmouredSwordsmen:
				incresNum=220;
				break;
			case Chacter.FeudalKnights:
				incresNum=300;
				break;
			case Chacter.RoyalGuards:
				incresNum=500;
				break;
			case Chacter.Wizards:
				incresNum=500;
				break;
			case Chacter.RoyalKnights:
				incresNum=500;
				break;
			case Chacter.Coins:
				incresNum=150;
				break;		
		}
		JMFUtils.gm.increaseMaxnum(incresNum);
	}
	/// <summary>
	/// Spawns an enemy at world x 22.5, overwrites its CharacterBase stats with the given values,
	/// and picks a later row afterY.
	/// </summary>
	public static void CreatEnEmy(Chacter chat,float AttackValue,float defenseValue,float HPValue,float speed,float critical){
		if(waveDonetit.StageOver){return;}
		GameObject mm=(GameObject) GameObject.Instantiate (AllChacters[chat.ToString()], new Vector3(-50f,50f,0f), Quaternion.identity); 
		mm.transform.position=new Vector3(22.5f,1000f,100f);
		mm.transform.parent=chacterInbattlePare.transform;
		// This draw is kept only when the battle has no EgateGo entry; otherwise y is redrawn
		// within EgateGo[0].
		float y=Random.Range(41.9f,46.7f);
		Vector3 gateyouShou;
		if(battleNow.EgateGo.Count>0){
			y= Random.Range(battleNow.EgateGo[0].x,battleNow.EgateGo[0].y);
			gateyouShou=new Vector3(mm.transform.localPosition.x,y,(y-battleNow.EgateGo[0].x)/(battleNow.EgateGo[0].y-battleNow.EgateGo[0].x)*28.25f+1.75f) ;
		}else{
			gateyouShou=new Vector3(mm.transform.localPosition.x,y,(y-41.9f)/(46.7f-41.9f)*28.25f+1.75f) ;
		}
		mm.transform.localPosition=gateyouShou;
		CharacterBase cb=mm.GetComponent<CharacterBase>();
		cb.AttackValue=AttackValue;
		cb.defenseValue=defenseValue;
		cb.HPValue=HPValue;
		cb.speed=speed;
		cb.critical=critical;
		if(battleNow.EgateAfter.Count>0){
			// Splits EgateAfter[0] at its midpoint and keeps the enemy on the half matching its
			// spawn y. With a range of 40–48 the middle is 44, so y 45 gives an afterY in 44–48.
			float ymax=(battleNow.EgateAfter[0].y+battleNow.EgateAfter[0].x)/2;
			if(y>ymax){
				cb.afterY=Random.Range(ymax,battleNow.EgateAfter[0].y);
			}else{
				cb.afterY=Random.Range(battleNow.EgateAfter[0].x,ymax);
			}
		}
	}
	void Awake(){
		// A prefab must exist at Stages/Stage followed by the level number.
		GameObject ss = (GameObject)Instantiate (Resources.Load ("Stages/Stage"+Global.LevelNow));
		ss.transform.parent=anchor.transform;
		battleCam=this.gameObject.GetComponent<Camera>();
		Instantiate(Resources.Load("loadingstart"));
		initBattle();
	}
	// Use this for initialization
	void Start () {
		Instantiate(Resources.Load("UI/ZhanTingUI"));
		this.gameObject.GetComponent<UnityEngine.Camera>().useOcclusionCulling=false;
	}
}
