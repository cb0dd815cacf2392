/*
 * Plays battles end to end. Enter starts again from Play.Fresh and loads a stage's battle, Summon
 * adds an own unit the way the board does, and Until steps the clock until a condition holds. The
 * tests use these to check walking, hits, gates, waves, winning and losing, and the pause menu.
 * The helpers share BattleManager's static state, so Enter has to come before Summon and before
 * battleNow is read.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class BattleTests
{
	// The battle of a stage: stage 1 as the first play from the title goes there, others as the map's fight button loads it.
	static BattleScript Enter(int stage)
	{
		Play.Fresh();
		if (stage == 1) Play.Run("click index play", "wait 3");
		else
		{
			// Setting both the current and the highest unlocked stage lets gameSense load straight
			// into this stage.
			Global.LevelNow = Global.LevelUnlock = stage;
			Play.Run("load gameSense");
		}
		Play.Run("wait 1");
		return BattleManager.battleNow;
	}

	static CharacterBase[] Units(Chacter kind)
	{
		return ((CharacterBase[])UnityEngine.Object.FindObjectsOfType(typeof(CharacterBase))).Where(c => c.thisCharacater == kind).ToArray();
	}

	// A unit of the kind (unlocked, at level 0) summoned as the board does.
	static CharacterBase Summon(Chacter kind)
	{
		Global.CharactersSlot[kind.ToString()] = "0,0,0,0,0,0";
		CharacterBase[] before = Units(kind);
		BattleManager.CreatCharacater(kind);
		// Comparing against the units that were there before finds the one just made; Single fails
		// the test if the call made none, or more than one.
		return Units(kind).Except(before).Single();
	}

	// Steps the clock a tenth of a second at a time until done holds, for at most the given seconds.
	static void Until(Func<bool> done, float seconds)
	{
		// i counts tenths, so 20 seconds allows up to 200 steps; the loop stops as soon as done
		// holds, and the final assert fails the test on a timeout.
		for (int i = 0; i < seconds * 10 && !done(); i++) Play.Run("wait 0.1");
		Assert.True(done());
	}

	[Fact]
	public void StageBuildsGatesCampAndWaves()
	{
		BattleScript bs = Enter(1);
		Assert.Equal(new float[] { 30, 40, 50 }, bs.EgateObj.Select(g => g.GetComponent<CharacterBase>().HPValue));
		Assert.Equal(new[] { true, false, false }, bs.EgateObj.Select(g => g.activeSelf));
		Assert.Equal(new[] { true, false, false }, bs.Waves.Select(w => w.activeSelf));
		// Layer 1024 is the own side's layer, the one the board tests use to count summoned units.
		Assert.True(bs.Camp.checkisAlive() && bs.Camp.HPValue == 250 && bs.Camp.mylayer == 1024);
		Assert.Equal(Chacter.Peasants, BattleManager.AllChacters["Peasants"].GetComponent<CharacterBase>().thisCharacater);
		// A stage with no lanes: foes and own units come in the default band, at its depth.
		bs.EgateGo.Clear();
		CharacterBase[] foes = Units(Chacter.ENA);
		// The fourth argument is the foe's HP, as the boulder test shows with 100 and 5000.
		BattleManager.CreatEnEmy(Chacter.ENA, 0, 0, 100, 0, 0);
		Assert.InRange(Units(Chacter.ENA).Except(foes).Single().transform.localPosition.z, 1.75f, 30);
		Assert.InRange(Summon(Chacter.Swordsmen).transform.localPosition.z, 1.75f, 30);
	}

	[Fact]
	public void UnitsWalkMeetFightDieAndFreeze()
	{
		Enter(1);
		CharacterBase own = Summon(Chacter.Swordsmen), foe = Units(Chacter.ENA)[0];
		float ownX = own.transform.position.x, foeX = foe.transform.position.x;
		Play.Run("wait 2");
		// After 2 seconds each side has walked more than 4 units toward the other: own units
		// toward +x and foes toward -x.
		Assert.True(own.transform.position.x > ownX + 4 && foe.transform.position.x < foeX - 4);
		Until(() => foe == null, 20);
		Assert.True(own.HPValue < 200 && own.checkisAlive());
		Assert.Equal(CStates.Walking, own._CharecterStates);
		// Frozen for 6 seconds, the unit has not moved after 5 and is moving again by 7.
		own.freeZe(6);
		ownX = own.transform.position.x;
		Play.Run("wait 5");
		Assert.Equal(ownX, own.transform.position.x);
		Play.Run("wait 2");
		Assert.True(own.transform.position.x > ownX);
	}

	[Fact]
	public void ArchersShootFromAfarAndCritsHitDouble()
	{
		Enter(1);
		CharacterBase foe = Units(Chacter.ENA)[0], archer = Summon(Chacter.Archers);
		Until(() => foe.HPValue < 100, 10);
		// One arrow takes 14 of the foe's 100 HP, and it lands while the archer is still more than
		// 5 units away.
		Assert.Equal(100 - 14, foe.HPValue);
		Assert.True(foe.transform.position.x - archer.transform.position.x > 5);
		CharacterBase sword = Summon(Chacter.Swordsmen);
		Play.Run("wait 0.1");
		sword.critical = 100;
		float hp = foe.HPValue;
		// Arrows hit for 14; the swordsman's crit for 10, twice its 5.
		Until(() => (hp - foe.HPValue) % 14 != 0, 20);
		// Until stops at the first total that is not a multiple of 14, so exactly one sword hit
		// has landed (14k + 10); two would leave 20 mod 14 = 6.
		Assert.Equal(10, (hp - foe.HPValue) % 14);
	}

	[Fact]
	public void WizardsBallHitsEveryFoeInRangeAndWarlockHeals()
	{
		CharacterBase[] foes = Enter(6).Waves[0].GetComponentsInChildren<CharacterBase>();
		Summon(Chacter.Wizards);
		Until(() => foes.Any(f => f.HPValue < f.HPValueBase), 15);
		Assert.Equal(2, foes.Length);
		// Equal losses on both of stage 6's first-wave foes show that one ball hit both.
		Assert.Equal(foes[0].HPValueBase - foes[0].HPValue, foes[1].HPValueBase - foes[1].HPValue);

		Enter(1);
		CharacterBase hurt = Summon(Chacter.Swordsmen);
		Summon(Chacter.Warlock);
		Play.Run("wait 0.1");
		hurt.beAttack(60, 0, Chacter.ENA);
		float hp = hurt.HPValue;
		Until(() => hurt.HPValue > hp, 15);
	}

	[Fact]
	public void GatesFallAndTheLastWinsTheStage()
	{
		string folder = Play.Fresh();
		Play.Run("click index play", "wait 3", "wait 1");
		BattleScript bs = BattleManager.battleNow;
		GameObject first = bs.EgateObj[0], wave1 = bs.Waves[1];
		for (int i = 0; i < 6; i++) BattleManager.CreatCharacater(Chacter.Swordsmen);
		Until(() => bs.EgateObj.Count == 2, 30);
		Assert.False(first.GetComponent<CharacterBase>().checkisAlive());
		Assert.True(bs.EgateObj[0].activeSelf && !wave1.activeSelf);
		// gm.moves counts moves spent from 0, so the fallen gate's 3 bonus moves leave it at -3.
		Assert.Equal(-3, JMFUtils.gm.moves);
		Play.Run("wait 2.5");
		Assert.True(wave1.activeSelf);
		Until(() => Play.Find<waveDonetit>("waveDonetit") != null, 60);
		Assert.True(waveDonetit.StageOver);
		Assert.Equal("waveWin", GameObject.Find("waveDonetit/container/title").GetComponent<UILabel>().text);
		// Winning unlocks stage 2 and stores 3 stars for stage 1; goMap then passes through
		// UnlockArmyTit before reaching the map.
		Assert.Equal(2, Global.LevelUnlock);
		Assert.Equal("3", Global.stars["star1"]);
		Play.Run("click waveDonetit goMap", "wait 3", "click UnlockArmyTit close", "wait 3");
		Assert.Equal("map", Application.loadedLevelName);
		Assert.True(GameObject.Find("lvDian2/now") != null);
		// Starting again from the same save folder still gives stage 2, so the unlock was written
		// out.
		Player.Start(folder);
		Assert.Equal(2, Global.LevelUnlock);
	}

	[Fact]
	public void CampBrokenOrMovesSpentLoseTheStage()
	{
		BattleScript bs = Enter(1);
		// With no own units summoned, the foes break the camp within 150 seconds.
		Until(() => Play.Find<waveDonetit>("waveDonetit") != null, 150);
		Assert.False(bs.Camp.checkisAlive());
		Assert.Equal("waveLose", GameObject.Find("waveDonetit/container/title").GetComponent<UILabel>().text);
		Play.Run("click waveDonetit goMap", "wait 4");
		Assert.Equal("map", Application.loadedLevelName);
		Assert.Equal(1, Global.LevelUnlock);
		Assert.False(waveDonetit.StageOver);

		// Moves spent while an own unit fights on: a gate that falls then gives 3 bonus moves the board takes, and once
		// those are spent too and no own unit is left, the stage is lost.
		bs = Enter(2);
		CharacterBase own = Summon(Chacter.Swordsmen);
		// With no allowed moves, the board takes no swaps until the gate's bonus moves arrive.
		JMFUtils.wc.allowedMoves = 0;
		Play.Run("wait 0.1");
		Assert.False(JMFUtils.gm.canMove);
		bs.EgateObj[0].GetComponent<CharacterBase>().beAttack(1e6f, 0, Chacter.Camp);
		Until(() => JMFUtils.gm.canMove, 3);
		JMFUtils.gm.moves = 0;
		own.beAttack(1e6f, 0, Chacter.ENA);
		Until(() => Play.Find<waveDonetit>("waveDonetit") != null, 5);
		Assert.Equal("waveLose", GameObject.Find("waveDonetit/container/title").GetComponent<UILabel>().text);
		Assert.Equal(2, Global.LevelUnlock);
	}

	[Fact]
	public void PauseStopsTimeSavesSwitchesAndLeaves()
	{
		Enter(3);
		Play.Run("click ZhanTingUI(Clone) clicked", "wait 1");
		Assert.True(Time.timeScale < 0.001f);
		// While paused the board plays no swap.
		int moves = JMFUtils.gm.moves;
		// Each pass tries one horizontal and one vertical swap of neighbours; x from 0 to 5 and y
		// from 0 to 6 cover all 84 pairs on the 7 by 7 board.
		for (int x = 0; x < 6; x++)
			for (int y = 0; y < 7; y++) Play.Run("swap " + x + " " + y + " " + (x + 1) + " " + y, "swap " + y + " " + x + " " + y + " " + (x + 1));
		Assert.Equal(moves, JMFUtils.gm.moves);
		// The sound setting is already in ES2 right after the click, not only on leaving.
		Play.Run("click pausedUI(Clone) SoundBtn");
		Assert.False(Global.SoundEff);
		Assert.False(ES2.Load<bool>("Global.png?tag=SoundEff" + IndexGreatUUID.jiamistr));
		Play.Run("click pausedUI(Clone) PlayBtn", "wait 1");
		Assert.Equal(1, Time.timeScale);
		Assert.Null(GameObject.Find("pausedUI(Clone)"));

		Play.Run("click ZhanTingUI(Clone) clicked", "wait 1", "click pausedUI(Clone) Back", "wait 3");
		Assert.Equal("map", Application.loadedLevelName);
		Assert.Contains("FailLevel 3", Umeng.Analytics.calls);

		Enter(3);
		BattleManager.CreatCharacater(Chacter.Swordsmen);
		Play.Run("click ZhanTingUI(Clone) clicked", "wait 1", "click pausedUI(Clone) Back", "wait 0.1");
		// With a unit on the field, Back first asks through LostHeartTit, and endGame then goes to
		// the map.
		Assert.NotNull(GameObject.Find("LostHeartTit"));
		Play.Run("click LostHeartTit endGame", "wait 3");
		Assert.Equal("map", Application.loadedLevelName);
	}
}
