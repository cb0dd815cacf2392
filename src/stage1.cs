/*
 * Loads the current level's prefab on Awake, then on Start spawns the battle object under this
 * object's parent, hands it this component's gate and wave lists, and registers it with
 * BattleManager as the active battle.
 */
using UnityEngine;
using System.Collections.Generic;

public class stage1 : MonoBehaviour
{
		public GameObject battles;

		public float CanfillRate;
		public List<Vector3> EgatePos = new List<Vector3> ();
		public List<GameObject> EgateObj = new List<GameObject> ();
		public List<GameObject> Waves = new List<GameObject> ();
		public List<int> AddBushu = new List<int> ();

		public List<Vector2> EgateGo = new List<Vector2> ();
		public List<Vector2> EgateAfter = new List<Vector2> ();

		//兵出现的最大数量为s
		public int MaxChacter = 7;

		// Use this for initialization

		void Awake ()
		{
				
				// The path is built from the level number, so LevelNow 3 loads "Levels/Lv3". Awake
				// runs before Start, so the level exists before the battle is spawned.
				Instantiate (Resources.Load ("Levels/Lv"+Global.LevelNow.ToString()));
		}
		
		void Start ()
		{

				GameObject bj = Instantiate (battles)as GameObject;

				bj.transform.parent = transform.parent;

				bj.transform.localPosition = new Vector3 (0, 32.3f, 0);

				BattleScript bjsrc = bj.GetComponent<BattleScript> ();
				// Lists are reference types, so BattleScript and this component share the same
				// list instances rather than copies.
				bjsrc.EgatePos = EgatePos; 
				bjsrc.EgateObj = EgateObj;
				bjsrc.Waves = Waves;
				bjsrc.AddBushu = AddBushu;
				bjsrc.EgateGo = EgateGo;
				bjsrc.EgateAfter = EgateAfter;

				BattleManager.battleNow = bjsrc;
				// EgateAfter must hold at least one entry. Its first element's x and y become
				// BattleManager's ymin and ymax.
				BattleManager.ymin = EgateAfter [0].x;
				BattleManager.ymax = EgateAfter [0].y;

		}
	
}
