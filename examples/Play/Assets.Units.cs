// The host's asset database, units part: the units (Cha/<kind>, the camp, the gate), the stages (Stages/Stage<n>)
// and the stage's end popup. The field lies in world units: own units start at startPostion (x -20) and walk right,
// the gate in front stands at x 10 (the next ones 15 apart scroll in), the camp at x -24, and units keep to lanes
// y 41.9 to 46.7 (depth 1.75 to 30).
using System;
using UnityEngine;

public static partial class Assets
{
	static readonly Vector2 Lanes = new Vector2(41.9f, 46.7f);

	static partial void RegisterUnits()
	{
		foreach (Chacter kind in Enum.GetValues(typeof(Chacter)))
		{
			Chacter k = kind;
			if (k != Chacter.Coins && k != Chacter.None) Engine.Prefabs["Cha/" + k] = go => Unit(go, k);
		}
		for (int n = 1; n <= BattleStages; n++)
		{
			int s = n;
			Engine.Prefabs["Stages/Stage" + s] = go => Stage(go, s);
		}
		Engine.Prefabs["UI/waveDonetit"] = go =>
		{
			UISprite box = Under<UISprite>(go, "container");
			go.AddComponent<waveDonetit>().container = box;
			Under<UILabel>(box.gameObject, "title");
			Under<UILabel>(box.gameObject, "coins");
			for (int i = 1; i <= 3; i++) Under<UISprite>(box.gameObject, "star" + i).spriteName = "star";
		};
		// UI/pausedUI and UI/LostHeartTit need no more than their placeholders: each widget field a blank child.
	}


	// A unit: own units (layer 10) look right for enemies (layer 11) and enemies left for them. Its box reaches over
	// every lane, so units meet whatever lane they walk in. The camp and the gate never attack: no CharaterBrige.
	static void Unit(GameObject go, Chacter kind)
	{
		bool own = kind <= Chacter.Camp;
		go.layer = own ? 10 : 11;
		CharacterBase cb = go.AddComponent<CharacterBase>();
		cb.thisCharacater = kind;
		cb.thisTeam = own ? TeamEnum.A : TeamEnum.C;
		cb.mylayer = 1 << go.layer;
		cb.FindLayer = own ? 1 << 11 : 1 << 10;
		cb.raytas = own ? new Vector3(1, 0, 0) : new Vector3(-1, 0, 0);
		cb.AttackDistance = Range(kind);
		go.AddComponent<BoxCollider>().size = kind == Chacter.EGate ? new Vector3(2, 12, 80) : new Vector3(1.5f, 10, 60);
		go.AddComponent<AudioSource>();
		cb.anima = go.AddComponent<SkeletonAnimation>();
		cb.anima.AddAnimation("idle", 1f);
		cb.anima.AddAnimation("run", 1f);
		cb.anima.AddAnimation("attack1", 1f, (0.3f, "playSd", 0), (0.5f, "aniAttack", 0), (1f, "aniAttackend", 0));
		cb.anima.AddAnimation("attack2", 1f);
		cb.anima.AddAnimation("behit", 0.5f);
		cb.anima.AddAnimation("win", 1f);
		cb.anima.AddAnimation("death", 1f);
		if (kind == Chacter.Camp || kind == Chacter.EGate) return;
		go.AddComponent<CharaterBrige>().chacterBase = cb;
		// An arrow, or for ENJ the freezing ball (the extras part's prefab).
		cb.ArchersJian = kind == Chacter.ENJ ? (GameObject)Resources.Load("Effects/EN6ShootBall") : new GameObject("ArchersJian");
		if (kind != Chacter.ENJ)
		{
			cb.ArchersJian.transform.parent = go.transform;
			cb.ArchersJian.SetActive(false);
		}
	}

	static float Range(Chacter kind)
	{
		switch (kind)
		{
			case Chacter.Archers: case Chacter.ENE: return 8f;
			case Chacter.Wizards: return 7f;
			case Chacter.Warlock: case Chacter.ENG: case Chacter.ENboss3: return 6f;
			default: return 1.5f;
		}
	}

	// Stage n: 3 gates (Lv1teach4 on stage 1 waits for two waves left), one more every 10 stages, 15 apart, each
	// stronger than the last; before each gate a wave of enemies (the first there from the start, each next one sent
	// 2.5 s after a gate falls); 3 bonus moves a gate. Every fifth stage's last wave ends with a boss, ENboss1 to ENboss6 in turn.
	static readonly Chacter[] Foes = { Chacter.ENA, Chacter.ENA1, Chacter.ENB, Chacter.ENB1, Chacter.ENC, Chacter.ENC1,
		Chacter.END, Chacter.ENE, Chacter.ENF, Chacter.ENG, Chacter.ENH, Chacter.ENI, Chacter.ENJ, Chacter.ENK, Chacter.ENL };

	static void Stage(GameObject go, int n)
	{
		stage1 st = go.AddComponent<stage1>();
		GameObject battles = new GameObject("battles");
		BattleScript bs = battles.AddComponent<BattleScript>();
		bs.battle = new GameObject("battle");
		bs.battle.transform.parent = battles.transform;
		// The units and the camp stand on the field: as the battle moves on to the next gate they scroll with it.
		GameObject units = new GameObject("CharatersParent");
		units.transform.parent = bs.battle.transform;
		units.transform.localPosition = new Vector3(0, -32.3f, 0);
		// At battle-local height 12 the camp stands in the lanes (the battle sits 32.3 up).
		bs.CampPos = new Vector3(-24, 12, 16);
		st.battles = battles;
		GameObject gate = (GameObject)Resources.Load("Cha/EGate");
		int gates = 3 + (n - 1) / 10;
		for (int i = 0; i < gates; i++)
		{
			st.EgatePos.Add(new Vector3(10 + 15 * i, 20 + 10 * n + 10 * i, 0));
			st.EgateObj.Add(gate);
			if (i < gates - 1) st.AddBushu.Add(3);
			// A wave lies on the field as it will have scrolled when its gate is the front one, so a gate's x in
			// EgatePos is the front gate's x in its wave (where boss5 and ENBoss6 take their places).
			GameObject wave = new GameObject("wave" + i);
			wave.transform.parent = go.transform;
			wave.transform.localPosition = new Vector3(-15 * i, 0, 0);
			for (int e = 0; e < 1 + i + (n - 1) / 5; e++)
			{
				// A foe is its kind's unit prefab, with whatever that carries (END its END script).
				GameObject foe = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Cha/" + Foes[Math.Min((n - 1) / 3 + i, Foes.Length - 1)]));
				foe.name = "foe" + e;
				foe.transform.parent = wave.transform;
				float y = Lanes.x + (Lanes.y - Lanes.x) * (e % 3) / 2f;
				foe.transform.position = new Vector3(16 + 2 * e, y, (y - Lanes.x) / (Lanes.y - Lanes.x) * 28.25f + 1.75f);
			}
			if (n % 5 == 0 && i == gates - 1) Boss(wave, Bosses[(n / 5 - 1) % Bosses.Length], n);
			wave.SetActive(i == 0);
			st.Waves.Add(wave);
		}
		st.EgateGo.Add(Lanes);
		st.EgateAfter.Add(Lanes);
	}

	static readonly Chacter[] Bosses = { Chacter.ENboss1, Chacter.ENboss2, Chacter.ENboss3, Chacter.ENboss4, Chacter.ENboss5, Chacter.ENboss6 };

	// The value tables hold no bosses: a boss comes with its own stats, stronger by stage.
	static void Boss(GameObject wave, Chacter kind, int n)
	{
		GameObject boss = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Cha/" + kind));
		boss.transform.parent = wave.transform;
		boss.transform.position = new Vector3(24, Lanes.y, 30);
		CharacterBase cb = boss.GetComponent<CharacterBase>();
		cb.HPValue = 100 * n;
		cb.AttackValue = 2 * n;
		cb.defenseValue = n / 5;
		cb.speed = 2.5f;
	}
}
