/*
 * Covers the game's smaller scripts one by one: Spine timelines on a bare skeleton, visual effect
 * helpers, a map level point, the battle items, the bosses and the tutorials. Obj builds each
 * object inactive so its fields are set before it wakes. Battle starts stage 1 with a stock of
 * every battle item. Dealt measures one hit, and At turns a position into a press point. Until and
 * Move step the clock and play a move. The tests rely on shared statics in Global, BattleManager
 * and JMFUtils, so each scene is built afresh before it is read.
 */
using System.Linq;
using Spine;
using UnityEngine;
using Xunit;

public class ExtrasTests
{
	// A live object carrying T, awoken once its fields are set.
	static T Obj<T>(string name, System.Action<T> set = null) where T : Component
	{
		GameObject g = new GameObject(name);
		// Unity runs Awake and OnEnable only when the object turns active, so the set callback
		// lands first.
		g.SetActive(false);
		T c = g.AddComponent<T>();
		if (set != null) set(c);
		g.SetActive(true);
		return c;
	}

	static T Under<T>(Component parent, string name) where T : Component { return Assets.Under<T>(parent.gameObject, name); }

	[Fact]
	public void SpineTimelinesApplyTheirKeys()
	{
		Skeleton sk = new Skeleton();
		sk.slots.Add(new Slot());
		sk.bones.Add(new Bone(new BoneData { scaleX = 2 }));
		Bone bone = sk.bones[0];

		AttachmentTimeline at = new AttachmentTimeline(2);
		at.setFrame(0, 0, "sword"); at.setFrame(1, 1, null);
		// Apply takes the last time and the new one: 0 to 0.5 meets only the first key, while 0.5
		// to 1.5 passes the key at 1, which clears the slot.
		at.Apply(sk, 0, 0.5f, null, 1);
		Assert.Equal("sword", sk.slots[0].Attachment.Name);
		at.Apply(sk, 0.5f, 1.5f, null, 1);
		Assert.Null(sk.slots[0].Attachment);

		RotateTimeline rt = new RotateTimeline(2);
		rt.SetFrame(0, 0, 170); rt.SetFrame(1, 1, -170);
		rt.Apply(sk, 0, 0.25f, null, 1);
		// From 170 to -170 the turn takes the short way through 180, so a quarter of the way is
		// 170 + 20 × 0.25 = 175.
		Assert.Equal(175, bone.rotation, 3);
		rt = new RotateTimeline(1);
		rt.SetFrame(0, 0, 350);
		bone.rotation = 10;
		rt.Apply(sk, 0, 1, null, 1);
		// A single key of 350 sets the bone to -10, the same angle wrapped into -180..180,
		// regardless of the 10 it held before.
		Assert.Equal(-10, bone.rotation, 3);

		ScaleTimeline st = new ScaleTimeline(2);
		st.frames = new float[] { 0, 1, 1, 1, 1.5f, 1 };
		st.Apply(sk, 0, 0.5f, null, 1);
		// Frames are time, x, y triples; halfway, x is 1.25, and times the bone data's scaleX of 2
		// that gives 2.5.
		Assert.Equal(2.5f, bone.scaleX, 3);
		st.Apply(sk, 0, 2, null, 0.5f);
		// Past the last key x is 1.5, so the target is 3; alpha 0.5 mixes it with the 2.5 the bone
		// holds: 2.5 + 0.5 × 0.5 = 2.75.
		Assert.Equal(2.75f, bone.scaleX, 3);
		Assert.Equal(1, bone.scaleY, 3);
	}

	[Fact]
	public void VisualHelpersTintMoveFadeAndGo()
	{
		Play.Fresh();
		GameObject boom = new GameObject("boom"), no1 = new GameObject("no1");
		EEF eef = Obj<EEF>("EEF(Clone)", e => { e.Explosion_12 = boom; e.No1 = no1; });
		// EEF drops the (Clone) suffix from its name and publishes its effects through Global.
		Assert.Equal("EEF", eef.name);
		Assert.True(Global.boom == boom && Global.No["Archers"] == no1);

		efflineColor line = Obj<efflineColor>("line", e => { e.patsys = Under<ParticleSystem>(e, "a"); e.patsys1 = e.patsys; e.patsys2 = Under<ParticleSystem>(e, "c"); });
		line.setColor(Color.red);
		// setColor reaches patsys1 and leaves patsys2 white.
		Assert.True(line.patsys1.startColor == Color.red && line.patsys2.startColor == Color.white);
		boomColor bc = Obj<boomColor>("bc", b => { Under<ParticleSystem>(b, "a"); Under<ParticleSystem>(Under<Transform>(b, "b"), "c"); });
		bc.setColor(Color.green);
		// boomColor reaches every particle system below it, including nested ones.
		Assert.All(bc.GetComponentsInChildren<ParticleSystem>(), p => Assert.Equal(Color.green, p.startColor));

		h_v_effStart hv = Obj<h_v_effStart>("hv", h => { h.ps = Under<ParticleSystem>(h, "ps"); h.ps.transform.localPosition = new Vector3(1, 2, 0); });
		hv.DoDisable();
		Assert.False(hv.ps.isPlaying);
		hv.ps.transform.parent = null;
		hv.ps.transform.position = new Vector3(9, 9, 9);
		hv.gameObject.SetActive(false);
		hv.gameObject.SetActive(true);
		// Re-enabling puts the detached particle system back under its owner at its first local
		// position and plays it again.
		Assert.True(hv.ps.transform.parent == hv.transform && hv.ps.transform.localPosition == new Vector3(1, 2, 0) && hv.ps.isPlaying);

		destrucObj d = Obj<destrucObj>("d", x => x.time = 0.5f);
		SM_UVScroller uv = Obj<SM_UVScroller>("uv", s => s.gameObject.AddComponent<Renderer>());
		zpow z = Obj<zpow>("z", x => x.bg = new GameObject("bg"));
		Play.Run("wait 0.4");
		// destrucObj with time 0.5 is still active at 0.4 seconds and switched off by 1.
		Assert.True(d.gameObject.activeSelf);
		Play.Run("wait 0.6");
		Assert.False(d.gameObject.activeSelf);
		Assert.Equal(0.5f, uv.GetComponent<Renderer>().materials[0].offsets["_MainTex"].y, 1);
		Assert.NotEqual(Quaternion.identity, z.bg.transform.localRotation);

		battle3langtop wave = Obj<battle3langtop>("wave");
		battle3xianlang lang = Obj<battle3xianlang>("line", l => l.transform.localPosition = new Vector3(141, 0, 0));
		BattleManager.startpos = new GameObject("startPostion");
		BattleManager.startpos.transform.position = new Vector3(-20, 0, 0);
		doJump unit = Obj<doJump>("Peasants(Clone)"), coins = Obj<doJump>("Coins(Clone)");
		doAlpha fade = Obj<doAlpha>("fade", f => f.gameObject.AddComponent<SkeletonAnimation>());
		poptime pop = Obj<poptime>("pop", p => { p.gameObject.AddComponent<tk2dSprite>(); p.p = Under<ParticleSystem>(p, "p"); p.p.Play(); });
		MoveSample move = Obj<MoveSample>("move");
		RotateSample turn = Obj<RotateSample>("turn");
		Obj<SampleInfo>("info");
		Play.Run("wait 0.15");
		Play.Run("wait 1.35");
		Assert.True(wave.transform.localPosition.y < 0 && lang.transform.localPosition.x < 0 && coins == null);
		// The jumping unit ends at the start point, and the one named as coins is destroyed.
		Assert.Equal(new Vector3(-20, 0, 0), unit.transform.position);
		Assert.Equal(0, fade.GetComponent<SkeletonAnimation>().skeleton.A);
		Assert.Equal(new Vector3(2, 0, 0), move.transform.position);
		Assert.NotEqual(Quaternion.identity, turn.transform.localRotation);
		Assert.Contains("[http://itween.pixelplacement.com]", GUILayout.drawn);
		Play.Run("wait 1");
		// The pop fades its sprite and stops its particles within 2.5 seconds, and removes itself
		// within 4.5.
		Assert.True(pop.GetComponent<tk2dSprite>().color.a < 0.01f && !pop.p.isPlaying);
		Play.Run("wait 2");
		Assert.True(pop == null);
	}

	[Fact]
	public void LevelPointShowsItsDigitsAndSavedStars()
	{
		Play.Fresh();
		NumLv num = Resources.Load<NumLv>("NumLv");
		num.numbers = Enumerable.Range(0, 10).Select(i => new GameObject("d" + i).AddComponent<BoxCollider>().gameObject).ToArray();
		num.stars = new[] { "s0", "s1", "s2" }.Select(n => Under<Transform>(num, n).gameObject).ToArray();
		Global.stars["star12"] = "2";
		Global.stars["maxnum12"] = "340";
		levelPoint point = Obj<levelPoint>("point", p => { p.Level = 12; p.nowStatus = 1; p.gotstars = 3; p.num = num; p.magic = new GameObject("magic"); });
		Play.Run("wait 1.5");
		NumLv shown = point.GetComponentsInChildren<NumLv>().Single();
		// With ten digit prefabs named d0 to d9, level 12 shows clones of d1 and d2, in that
		// order, under nb.
		Assert.Equal(new[] { "d1(Clone)", "d2(Clone)" }, shown.transform.Find("nb").Cast<Transform>().Select(t => t.name));
		// The saved star count of 2 wins over the gotstars of 3 set on the point.
		Assert.Equal(new[] { true, true, false }, shown.stars.Select(s => s.activeSelf));
		Assert.Equal("340", shown.maxnum.text);
	}

	// Stage 1 with count of each battle item, unlocked from unlock (23: all of them).
	static void Battle(int count, int unlock = 23)
	{
		Play.Fresh();
		Global.LevelUnlock = unlock;
		// Item numbers 1 to 5 are the five battle items, each given count.
		for (int i = 1; i <= 5; i++) Global.AddItemsCount((ItemsEnum)i, count);
		Play.Run("load gameSense", "wait 1");
	}

	static string At(Component c)
	{
		Vector3 p = BattleManager.battleCam.WorldToScreenPoint(c.transform.position);
		// Invariant formatting keeps a dot as the decimal mark in the text handed to the press
		// command.
		return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} {1}", p.x, p.y);
	}

	static string Count(ItemsEnum i) { return Global.GetItems10(i); }

	[Fact]
	public void GodsFingerHitsWhatItIsPressedOnThenItsItemCoolsDown()
	{
		Battle(2);
		UIItems item = Play.Find<UIItems>("ItemsGodsFinger");
		// The second click does not take a second item: the count goes from 2 to 1.
		Play.Run("click ItemsGodsFinger OClick", "click ItemsGodsFinger OClick");
		Assert.Equal("1", Count(ItemsEnum.ItemsGodsFinger));
		godsfinger finger = Object.FindObjectOfType<godsfinger>();
		CharacterBase foe = Play.Find<CharacterBase>("foe0"), gate = Play.Find<CharacterBase>("EGate(Clone)");
		Play.Run("press " + At(foe), "release", "press " + At(gate), "release");
		Assert.True(foe.isdeath);
		// The gate's 30 HP lose 11 to the finger, while the foe dies outright.
		Assert.Equal(30 - 11, gate.HPValue);
		Play.Run("wait 3", "click ItemsGodsFinger OClick");
		Assert.Equal("1", Count(ItemsEnum.ItemsGodsFinger));
		// Three seconds on, the item is cooling down: a click takes nothing and its mask is only
		// part-way.
		Assert.InRange(item.zhe.ClipRect.height, 0.1f, 0.9f);
		Play.Run("wait 4.2");
		Assert.True(finger == null);
		Play.Run("click ItemsGodsFinger OClick", "press 0 0", "release", "click ItemsGodsFinger OClick");
		// Pressing on empty ground at 0 0 still spends the item; the count reaches 0 and exactly
		// one finger is in play.
		Assert.Equal("0", Count(ItemsEnum.ItemsGodsFinger));
		Assert.Single(Object.FindObjectsOfType(typeof(godsfinger)));
	}

	// What by's hit takes from a foe set just before it, one that neither moves nor strikes back.
	static float Dealt(CharacterBase by, CharacterBase foe)
	{
		// The foe is placed halfway along the attacker's facing, within its reach; afterwards it
		// is moved far above so later moves and hits leave it alone.
		foe.transform.position = by.transform.position + by.raytas.normalized * by.AttackDistance / 2;
		float hp = foe.HPValue;
		by.critical = 0;
		by.Attack(0);
		foe.transform.position = new Vector3(0, 1000, 0);
		return hp - foe.HPValue;
	}

	static CharacterBase Summon()
	{
		BattleManager.CreatCharacater(Chacter.Peasants);
		// The last own unit under the battle parent is taken to be the one just summoned.
		return BattleManager.chacterInbattlePareTrans.GetComponentsInChildren<CharacterBase>().Last(c => c.mylayer == 1024);
	}

	[Fact]
	public void AurasActOnTheLivingOwnUnitsForTheirSeconds()
	{
		Battle(1);
		CharacterBase a = Summon();
		Play.Run("wait 0.5");
		a.beAttack(90, 0, Chacter.ENA);
		Play.Run("click ItemsBugle OClick", "click ItemsSpartansouls OClick", "click ItemsHeartOfAngel OClick");
		// A 100-HP peasant hit for 90 keeps 10, and the heart adds 55% of 100, giving 65.
		Assert.Equal(100 * 0.1f + 100 * 0.55f, a.HPValue, 2);
		CharacterBase b = Summon();
		Play.Run("wait 0.1");
		float ax = a.transform.position.x, bx = b.transform.position.x;
		Play.Run("wait 1");
		// Only the unit alive at the click is boosted: a walks 1.4 times as far as b, which was
		// summoned afterwards.
		Assert.Equal(1.4f * (b.transform.position.x - bx), a.transform.position.x - ax, 1);
		BattleManager.CreatEnEmy(Chacter.ENA, 0, 0, 1000, 0, 0);
		CharacterBase foe = BattleManager.chacterInbattlePareTrans.GetComponentsInChildren<CharacterBase>().Last();
		float dealt = Dealt(b, foe);
		Assert.True(dealt > 0);
		// The boosted unit also hits 1.4 times as hard.
		Assert.Equal(1.4f * dealt, Dealt(a, foe), 2);
		// Once the auras end, both fight and walk alike: set back from the gate, they walk on again.
		Play.Run("wait 4");
		a.transform.Translate(new Vector3(-10, 0, 0));
		b.transform.Translate(new Vector3(-10, 0, 0));
		Play.Run("wait 1");
		ax = a.transform.position.x; bx = b.transform.position.x;
		Play.Run("wait 0.5");
		Assert.True(a.transform.position.x - ax > 0.1f);
		Assert.Equal(b.transform.position.x - bx, a.transform.position.x - ax, 2);
		Assert.Equal(dealt, Dealt(a, foe));
		// The two counts joined read "00": the bugle and the heart were each used once.
		Assert.Equal("00", Count(ItemsEnum.ItemsBugle) + Count(ItemsEnum.ItemsHeartOfAngel));
	}

	[Fact]
	public void TheBoulderRollsIntoTheFirstFoesAndBreaks()
	{
		Battle(1);
		BattleManager.CreatEnEmy(Chacter.ENA, 0, 0, 100, 0, 0);
		BattleManager.CreatEnEmy(Chacter.ENB, 0, 0, 5000, 0, 0);
		CharacterBase[] foes = BattleManager.chacterInbattlePareTrans.GetComponentsInChildren<CharacterBase>().Skip(1).ToArray();
		foes[0].transform.Translate(new Vector3(-38.5f, 0, 0));
		foes[1].transform.Translate(new Vector3(-34.5f, 0, 0));
		Play.Run("click ItemsBoulder OClick", "wait 3");
		Assert.True(foes[0].isdeath && Object.FindObjectOfType<Boulder>() == null);
		// The boulder carries 3500 damage: 100 goes on the first foe, and the second keeps 5000 −
		// 3400 = 1600.
		Assert.Equal(5000 - (3500 - 100), foes[1].HPValue);
		Assert.Equal("0", Count(ItemsEnum.ItemsBoulder));

		Battle(1, 22);
		// With only stage 22 unlocked, the boulder button is not there and no item is spent.
		Assert.StartsWith("no object", Play.Run("click ItemsBoulder OClick"));
		Assert.Equal("1", Count(ItemsEnum.ItemsBoulder));
	}

	static CharacterBase Boss(Chacter kind, float x)
	{
		// The bosses get 100000 HP, and x is measured from a point 22.5 to the left of where
		// CreatEnEmy places them.
		BattleManager.CreatEnEmy(kind, 50, 0, 100000, 0, 0);
		CharacterBase b = BattleManager.chacterInbattlePareTrans.GetComponentsInChildren<CharacterBase>().Last();
		b.transform.Translate(new Vector3(x - 22.5f, 0, 0));
		return b;
	}

	static int Rocks() { return JMFUtils.gm.board.Cast<Board>().Count(b => !(b.panelFront.pnd is EmptyPanel)); }

	static bool Until(System.Func<bool> done, float seconds)
	{
		for (float t = 0; t < seconds && !done(); t += 0.1f) Play.Run("wait 0.1");
		return done();
	}

	[Fact]
	public void BossesMakeTheirTimedMoves()
	{
		Battle(0);
		// Seeding Random.rng makes the bosses' random choices the same on each run.
		UnityEngine.Random.rng = new System.Random(3);
		int rocks = Rocks();
		CharacterBase unit = Summon();
		boss1 b1 = Boss(Chacter.ENboss1, 0).GetComponent<boss1>();
		Boss(Chacter.ENboss2, 5);
		CharacterBase b3 = Boss(Chacter.ENboss3, 5);
		Boss(Chacter.ENboss4, -8);
		bool opened = false, blinked = false, roared = false;
		// Each |= keeps a sign once it has been seen, and the single & evaluates every part on
		// every step, so all three signs must appear within 6 seconds with an ice block present at
		// the end.
		Assert.True(Until(() => (opened |= b1.mouth.transform.localPosition.y < -0.5f) & (blinked |= !b1.eyes.activeSelf)
			& (roared |= b3._CharecterStates == CStates.start) & Object.FindObjectOfType<iceBlockBase>() != null, 6));
		// The mouth opens down and closes back; it does not move sideways.
		Assert.Equal(-0.3f, b1.mouth.transform.localPosition.x);
		Play.Run("wait 0.3");
		float x = unit.transform.position.x;
		Assert.True(Until(() => Rocks() >= rocks + 3, 3));
		Play.Run("wait 1");
		// The unit stays exactly where it was through that second.
		Assert.Equal(x, unit.transform.position.x);


		CharacterBase b5 = Boss(Chacter.ENboss5, 0);
		Boss(Chacter.ENboss6, 0);
		bool left = false;
		// boss5 must have gone past x 400 and come back under 100 while boss6's fire ground is
		// down.
		Assert.True(Until(() => (left |= b5.transform.position.x > 400) & b5.transform.position.x < 100 & Object.FindObjectOfType<Boss6fireGround>() != null, 40));
		CharacterBase[] own = BattleManager.chacterInbattlePareTrans.GetComponentsInChildren<CharacterBase>().Where(c => c.mylayer == 1024).ToArray();
		float hp = own.Sum(c => c.HPValue);
		Assert.True(Until(() => own.Sum(c => c.HPValue) < hp, 3));

		// In play: stage 19's first foes are END, which throw their rocks; boss5 comes on stage 25 by the front gate.
		Global.LevelNow = 19;
		Play.Run("load gameSense", "wait 1");
		Assert.NotNull(Play.Find<END>("foe0"));
		Assert.True(Until(() => Rocks() > 0, 30));
		// With one free tile left, a throw ends and sends one rock at it, however many it draws.
		END thrower = Play.Find<END>("foe0");
		GameObject rock = thrower.panleRock;
		foreach (END e in Object.FindObjectsOfType(typeof(END))) Object.Destroy(e);
		thrower = thrower.gameObject.AddComponent<END>();
		thrower.panleRock = rock;
		Play.Run("wait 1.5");
		// The free tile is a basic panel whose piece is not among the suggested ones; every other
		// cell gets a rock in front.
		Board free = JMFUtils.gm.board.Cast<Board>().First(b => b.panel.pnd is BasicPanel && !JMFUtils.gm.suggestedPieces.Contains(b.piece.thisPiece));
		foreach (Board b in JMFUtils.gm.board) if (b != free) b.panelFront.setType(JMFUtils.gm.GetComponent<BoardLayout>().panelScripts[3], 0, true);
		// crat runs on a worker thread with a 5-second limit, so a throw that never ends fails the
		// test instead of hanging it.
		Assert.True(System.Threading.Tasks.Task.Run(() => thrower.crat()).Wait(5000));
		Play.Run("wait 0.7");
		Assert.Single(Object.FindObjectsOfType(typeof(tk2dSprite)).Cast<tk2dSprite>(), s => s.spriteName == "rock");

		Global.LevelNow = 25;
		Play.Run("load gameSense", "wait 1");
		// Four gates fall, with 4.5 seconds between each of the first three.
		for (int i = 0; i < 4; i++)
		{
			BattleManager.battleNow.EgateObj[0].GetComponent<CharacterBase>().beAttack(1e7f, 0, Chacter.Camp);
			Play.Run(i < 3 ? "wait 4.5" : "wait 0.1");
		}
		Assert.True(Until(() => Object.FindObjectOfType<boss5>() != null, 4));
		Play.Run("wait 0.1");
		// The front gate comes to stand at x 10.
		Assert.InRange(Object.FindObjectOfType<boss5>().transform.position.x, 10 - 8, 10);
	}

	// The text of the tutorial dialog on screen.
	static string Said()
	{
		return string.Join(",", Object.FindObjectsOfType(typeof(TextMesh)).Cast<TextMesh>().Where(t => t.name == "txt").Select(t => t.text));
	}

	// A move: the first swap the board takes.
	static void Move()
	{
		int m = JMFUtils.gm.moves;
		// The first 42 tries are horizontal swaps row by row and the next 42 vertical ones: i = 42
		// gives swap 0 0 0 1 and i = 43 gives swap 0 1 0 2. The loop stops at the first swap that
		// spends a move.
		for (int i = 0; i < 84 && JMFUtils.gm.moves == m; i++)
			Play.Run(i < 42 ? "swap " + i % 6 + " " + i / 6 + " " + (i % 6 + 1) + " " + i / 6 : "swap " + i / 6 % 7 + " " + i % 6 + " " + i / 6 % 7 + " " + (i % 6 + 1));
		Play.Run("wait 2");
	}

	[Fact]
	public void StageTutorialsGoOnByTapsAndByPlay()
	{
		string save = Play.Fresh();
		Play.Run("click index play", "wait 3");
		// Suggestions stay off while the first tutorial runs and come back with its fourth step.
		Assert.False(Global.Cansuggestion);
		Play.Run("wait 3");
		Assert.Equal("Lv1teach0txt", Said());
		Play.Run("tap 360 640", "wait 2");
		Assert.Equal("Lv1teach1txt", Said());
		Move();
		Assert.Equal("Lv1teach2txt", Said());
		Move();
		Play.Run("wait 2");
		Assert.True(Said() == "Lv1teach3txt" && Global.Cansuggestion);
		// The tap at 100 100 closes the dialog.
		Play.Run("tap 100 100", "wait 1.5");
		Assert.Equal("", Said());
		// Breaking the gate brings the last step.
		Play.Find<CharacterBase>("EGate(Clone)").beAttack(1000, 0, Chacter.Camp);
		Play.Run("wait 1.5");
		Assert.Equal("Lv1teach4txt", Said());
		Play.Run("tap 360 640", "wait 1.5");
		Assert.Null(Object.FindObjectOfType<Lv1teach4>());

		Global.LevelNow = 10;
		Play.Run("load gameSense", "wait 6");
		Assert.True(Said() == "Lv10teach1txt" && !Global.Cansuggestion);
		Play.Run("tap 360 640", "wait 1.5");
		Assert.True(Said() == "" && Global.Cansuggestion);
		Player.Start(save);
		Global.LevelNow = 10;
		Play.Run("load gameSense", "wait 6");
		// Started again from the same save, stage 10 shows no tutorial, so the fact that it was
		// seen was saved.
		Assert.Equal("", Said());
	}

	[Fact]
	public void MapAndUpgradeTutorialsLeadThePlayer()
	{
		Play.Fresh();
		Global.LevelUnlock = 2;
		Play.Run("load map", "wait 1");
		Assert.Equal("mapteach0txt", Said());
		Play.Run("tap 360 640", "wait 1.5", "click lvDian2 Onclick", "wait 1.5");
		teachmap2 t = Object.FindObjectOfType<teachmap2>();
		Assert.Equal("mapteach1txt", Said());
		Assert.Equal(new Vector3(10.28f, -6.72f, -20), t.mouse.transform.localPosition);
		Play.Run("load gameSense", "wait 1");
		// ToArray copies the gate list, which shrinks as each gate falls.
		foreach (GameObject g in BattleManager.battleNow.EgateObj.ToArray()) { g.GetComponent<CharacterBase>().beAttack(1e6f, 0, Chacter.Camp); Play.Run("wait 1"); }
		Play.Run("wait 2");
		Assert.Equal("mapteach2txt", Said());
		Play.Run("click waveDonetit goMap", "wait 3");

		Global.LevelNow = 3;
		Global.AddItemsCount(ItemsEnum.bsc, 1000);
		Play.Run("load upgrade", "wait 3");
		teach4 t4 = Object.FindObjectOfType<teach4>();
		Assert.True(Said() == "mapteach3txt" && !t4.mouse.activeSelf);
		// Until the dialog is tapped away, the upgrade screen's UI camera is off, so the click is
		// refused.
		Assert.EndsWith("ATKAddBtn is behind a disabled UI camera: not pressed", Play.Run("click Peasants doUpgradeATK").Trim());
		Play.Run("tap 360 640", "click Peasants doUpgradeATK", "click UpgradeArmyTit doUpgrade", "wait 1");
		Assert.True(t4.mouse.activeSelf && !t4.zhe.activeSelf);
		// After an upgrade the pointer moves over the back button.
		Assert.Equal(GameObject.Find("BackBtn").transform.position.x, t4.mouse.transform.position.x);
	}
}
