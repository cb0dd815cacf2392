// Stands in for the match-3 board framework: the stage's move or time limit and its goal counters.
using System.Linq;
using UnityEngine;

public class WinningConditions : MonoBehaviour
{
	public static int nowGrowCount, NowGobinCout;
	public bool isMaxMovesGame, isTimerGame;
	public int allowedMoves;
	public float TimeGiven, timeKeeper;
	public string movesM;
	// Shows the moves or whole seconds left.
	public tk2dTextMesh movesText;
	public int GrowCount, GobinCount, shaderNow, shaderCount, chainNow, chainCount, rockNow, rockCount, treasuresCollected, numOfTreasures;

	void Awake()
	{
		JMFUtils.wc = this;
	}

	void Start()
	{
		nowGrowCount = 0;
		NowGobinCout = GobinCount;
	}

	internal string movesSig()
	{
		return Global.Items_getMd5(JMFUtils.gm.moves.ToString(), Global.LevelNow.ToString() + Global.UUID + "dsgd888");
	}

	// movesM signs the moves count (BattleScript writes both); a count that no longer matches it was
	// changed from outside, and its moves are spent.
	internal void checkMoves()
	{
		if (!isMaxMovesGame || movesM == movesSig()) return;
		JMFUtils.gm.moves = allowedMoves;
		movesM = movesSig();
	}

	void Update()
	{
		GameManager gm = JMFUtils.gm;
		if (gm == null || gm.board == null) return;
		checkMoves();
		if (gm.canMove && isTimerGame) timeKeeper = System.Math.Min(timeKeeper + Time.deltaTime, TimeGiven);
		bool spent = (isMaxMovesGame && gm.moves >= allowedMoves) || (isTimerGame && timeKeeper >= TimeGiven);
		// Bonus moves or time from a fallen gate make the board take moves again.
		gm.canMove = !spent && !gm.isGameOver;
		// Out of moves or time, with the board settled and no own unit left to fight on: the stage is lost.
		if (spent && !gm.busy && !waveDonetit.StageOver && !((CharacterBase[])FindObjectsOfType(typeof(CharacterBase))).Any(c => c.mylayer == 1024 && c.thisCharacater != Chacter.Camp && c.checkisAlive()))
			((GameObject)Instantiate(Resources.Load("UI/waveDonetit"))).GetComponent<waveDonetit>().init();
		if (movesText != null)
			movesText.text = isMaxMovesGame ? (allowedMoves - gm.moves).ToString() : isTimerGame ? ((int)System.Math.Ceiling(TimeGiven - timeKeeper)).ToString() : "";
	}
}
