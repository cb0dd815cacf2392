// The extras part: the battle items' prefabs, the bosses' parts and effects, the tutorials.
using System;
using UnityEngine;

public static partial class Assets
{
	static partial void RegisterExtras()
	{
		// The battle items (UIItems): God's finger, the three auras (they go after a while), the Boulder.
		Engine.Prefabs["Items/godsfinger"] = go => go.AddComponent<godsfinger>();
		Engine.Prefabs["Items/bulge"] = ExtraAura;
		Engine.Prefabs["Items/souls"] = ExtraAura;
		Engine.Prefabs["Items/heart"] = ExtraAura;
		Engine.Prefabs["Items/Boulder"] = go =>
		{
			go.AddComponent<AudioSource>();
			go.AddComponent<Boulder>().boob = ExtraLoad("Effects/boulderBoom");
			Under<BoulderSh>(go, "stone").gameObject.AddComponent<tk2dSprite>().spriteName = "boulder";
		};
		Engine.Prefabs["Effects/boulderBoom"] = go => go.AddComponent<ParticleSystem>();

		// The bosses: each boss kind's unit prefab (the units part's) gets its script and parts.
		// boss1's roar (its start state plays attack2) ends in a stomp: the critical hit CharaterBrige gives boss1.
		ExtraAround("Cha/ENboss1", go => ExtraBoss<boss1>(go).chacterBase.anima.AddAnimation("attack2", 1f, (0.5f, "aniAttack", 1), (1f, "aniAttackend", 0)));
		ExtraAround("Cha/ENboss2", go => ExtraBoss<boss2>(go).panleRock = ExtraLoad("Effects/panleRock"));
		ExtraAround("Cha/ENboss3", go => ExtraBoss<boss3>(go));
		ExtraAround("Cha/ENboss4", go => ExtraBoss<boss4>(go).chacterBase.ArchersJian = ExtraLoad("Effects/EN6ShootBall"));
		ExtraAround("Cha/ENboss5", go => ExtraBoss<boss5>(go).chacterBase.ArchersJian = ExtraLoad("Effects/bats"));
		ExtraAround("Cha/ENboss6", go =>
		{
			ENBoss6 b = ExtraBoss<ENBoss6>(go);
			b.panleRock = ExtraLoad("Effects/panleRock");
			b.fireEff = ExtraLoad("Effects/bossFire");
			b.fireGround = ExtraLoad("Effects/Boss6fireGround");
		});
		ExtraAround("Cha/END", go => ExtraBoss<END>(go).panleRock = ExtraLoad("Effects/panleRock"));
		Engine.Prefabs["Effects/panleRock"] = go => go.AddComponent<tk2dSprite>().spriteName = "rock";
		Engine.Prefabs["Effects/EN6ShootBall"] = go =>
		{
			EN6ShootBall ball = go.AddComponent<EN6ShootBall>();
			ball.iceblock = ExtraLoad("Effects/iceBlockBase");
			ball.shoot = new AudioClip { name = "shoot" };
			ball.freeze = new[] { new AudioClip { name = "freeze0" }, new AudioClip { name = "freeze1" } };
		};
		Engine.Prefabs["Effects/iceBlockBase"] = go => go.AddComponent<iceBlockBase>();
		// boss5's bats fly off (run) and back (runback), then go.
		Engine.Prefabs["Effects/bats"] = go =>
		{
			go.AddComponent<tk2dSpriteAnimator>();
			go.AddComponent<destrucObj>().time = 1f;
		};
		Engine.Prefabs["Effects/bossFire"] = ExtraAura;
		Engine.Prefabs["Effects/Boss6fireGround"] = go => go.AddComponent<Boss6fireGround>().ds = go.AddComponent<AudioSource>();

		// The tutorials. Stage 1's five steps and stage 10's one ride on their stage's board (Levels/LvN).
		ExtraAround("Levels/Lv1", go =>
		{
			Lv1teach4 t4 = ExtraStep<Lv1teach4>(go, true, false);
			Lv1teach3 t3 = ExtraStep<Lv1teach3>(go, true, false);
			t3.teach4 = t4.gameObject;
			Lv1teach2 t2 = ExtraStep<Lv1teach2>(go, false, false);
			t2.teach3 = t3.gameObject;
			Lv1teach1 t1 = ExtraStep<Lv1teach1>(go, false, false);
			t1.teach2 = t2.gameObject;
			ExtraStep<Lv1teach0>(go, true, true).teach2 = t1.gameObject;
		});
		ExtraAround("Levels/Lv10", go => ExtraStep<Lv10teach1>(go, true, true));
		Engine.Prefabs["other/teachmap"] = go => ExtraDialog<teachmap>(go, true);
		Engine.Prefabs["other/teachmap1"] = go => go.AddComponent<teachmap1>();
		Engine.Prefabs["other/teachmap2"] = go => ExtraDialog<teachmap2>(go, false);
		Engine.Prefabs["other/teach3"] = go => ExtraDialog<teach3>(go, false);
		Engine.Prefabs["other/teach4"] = go => ExtraDialog<teach4>(go, true);
	}

	static GameObject ExtraLoad(string path) { return (GameObject)Resources.Load(path); }

	// An effect that shows for two seconds.
	static void ExtraAura(GameObject go)
	{
		go.AddComponent<ParticleSystem>();
		go.AddComponent<destrucObj>().time = 2f;
	}


	// Adds parts to what another part registers under path (RegisterExtras runs after the others).
	static void ExtraAround(string path, Action<GameObject> parts)
	{
		Action<GameObject> first;
		if (Engine.Prefabs.TryGetValue(path, out first)) Engine.Prefabs[path] = go => { first(go); parts(go); };
	}

	// The boss script beside the unit's CharacterBase; its other parts are placeholders.
	static T ExtraBoss<T>(GameObject go) where T : MonoBehaviour
	{
		T boss = go.AddComponent<T>();
		typeof(T).GetField("chacterBase").SetValue(boss, go.GetComponent<CharacterBase>());
		return boss;
	}

	// A tutorial step: its dialog holds the text (shown once the dialog is in) and, when the step goes on by a tap, okbtn.
	// okbtn is the dialog's tap-to-continue area: the whole view.
	static T ExtraDialog<T>(GameObject go, bool okbtn) where T : MonoBehaviour
	{
		T step = go.AddComponent<T>();
		GameObject bg = new GameObject("duihuankuangbg");
		bg.transform.parent = go.transform;
		TextMesh txt = Under<TextMesh>(bg, "txt");
		txt.gameObject.SetActive(false);
		if (okbtn) Under<BoxCollider>(bg, "okbtn").size = new Vector3(100000, 100000, 100000);
		typeof(T).GetField("duihuankuangbg").SetValue(step, bg);
		typeof(T).GetField("txt").SetValue(step, txt);
		return step;
	}

	// A step under the board; a later one waits (inactive) until the step before turns it on.
	static T ExtraStep<T>(GameObject board, bool okbtn, bool first) where T : MonoBehaviour
	{
		GameObject g = new GameObject(typeof(T).Name);
		g.transform.parent = board.transform;
		g.SetActive(first);
		return ExtraDialog<T>(g, okbtn);
	}
}
