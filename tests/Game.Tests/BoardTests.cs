/*
 * Tests the match-three board in the battle scene by writing pieces straight into it and playing
 * swaps through Play. Set changes a piece's PieceTracker.Number and its ChacterFlag together,
 * using Kinds to turn a number into a kind. Lay fills the board so that no line exists, then
 * places the chosen kind. The checks then read own units, moves, score and panels.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BoardTests
{
	// A new game's army (Global.ChoosenArmy), then the coins: the board's kinds in its order.
	static readonly Chacter[] Kinds = { Chacter.Peasants, Chacter.Swordsmen, Chacter.Pikemen, Chacter.Coins };

	static GameManager Battle()
	{
		Play.Fresh();
		Play.Run("load gameSense", "wait 1");
		return JMFUtils.gm;
	}

	// Lays out a board with no line (the other kinds by (x + 2y) % 3), then `line` at the cells given.
	static void Lay(int line, params int[] cells)
	{
		int[] others = Enumerable.Range(0, 4).Where(k => k != line).ToArray();
		// Along a row neighbours differ by 1, and along a column by 2, mod 3, so no two touching
		// cells match: row 0 reads 0, 1, 2 and column 0 reads 0, 2, 1.
		for (int x = 0; x < 7; x++)
			for (int y = 0; y < 7; y++) Set(x, y, others[(x + 2 * y) % 3]);
		for (int i = 0; i < cells.Length; i += 2) Set(cells[i], cells[i + 1], line);
	}

	static void Set(int x, int y, int k)
	{
		GameObject g = JMFUtils.gm.board[x, y].piece.thisPiece;
		g.GetComponent<PieceTracker>().Number = k;
		g.GetComponent<ChacterFlag>().chacter = Kinds[k];
	}

	static int Units(Chacter kind)
	{
		return ((CharacterBase[])Object.FindObjectsOfType(typeof(CharacterBase))).Count(c => c.thisCharacater == kind && c.mylayer == 1024);
	}

	[Fact]
	public void StageStartsWithTheArmysGemsAndALineSummonsItsUnit()
	{
		GameManager gm = Battle();
		Assert.All(gm.board.Cast<Board>(), b => Assert.Contains(b.piece.thisPiece.GetComponent<ChacterFlag>().chacter, Kinds));
		gameItemUI hud = gm.GetComponentsInChildren<gameItemUI>()[0];
		Assert.Equal("MOVES", hud.tit.text);
		Assert.Equal("30", hud.movesTxtObject.text);
		Assert.Equal("Stage 1", Play.Find<shansuoZi>("shansuoZi").wenzi.text);

		Lay(0, 0, 0, 1, 0, 2, 1);
		// (5,5) and (6,5) make no line, so the swap is undone and no move is spent; (5,5) holds (5
		// + 10) % 3 = 0, the first of the other kinds, Swordsmen.
		Play.Run("swap 5 5 6 5");
		Assert.Equal(0, gm.moves);
		Assert.Equal(Kinds[1], gm.board[5, 5].piece.thisPiece.GetComponent<ChacterFlag>().chacter);

		// Peasants sit at (0,0), (1,0) and (2,1), so moving (2,1) up to (2,0) completes row 0.
		Play.Run("swap 2 0 2 1");
		// One line of three gives one peasant and starts the stage; lives read 4 and one of the 30
		// moves is spent.
		Assert.Equal(1, Units(Chacter.Peasants));
		Assert.True(gm.startFlag);
		Assert.Equal("4", Global.GetItems10(ItemsEnum.Life));
		Assert.Equal("29", hud.movesTxtObject.text);
		Play.Run("wait 2");
		Assert.All(gm.board.Cast<Board>(), b => Assert.True(b.isFilled));
	}

	[Fact]
	public void ALineOfFourSummonsTwoAndAVerticalFourOne()
	{
		GameManager gm = Battle();
		gm.gemSwitchSpeed = 2;
		// Peasants at x 0, 1 and 3 of row 0; filling x 2 makes four in a row.
		Lay(0, 0, 0, 1, 0, 3, 0, 2, 1);
		Play.Run("swap 2 0 2 1", "wait 0.5");
		Assert.Equal(2, Units(Chacter.Peasants));

		gm.gemSwitchSpeed = 0.3f;
		Play.Run("wait 3");
		int units = Units(Chacter.Swordsmen);
		gm.gemSwitchSpeed = 2;
		// Swordsmen run down column 0 at y 0, 1 and 3, so bringing (1,2) across makes a vertical
		// four.
		Lay(1, 0, 0, 0, 1, 0, 3, 1, 2);
		Play.Run("swap 0 2 1 2", "wait 0.5");
		Assert.Equal(units + 1, Units(Chacter.Swordsmen));
	}

	[Fact]
	public void ACoinsLineAddsSignedScore()
	{
		GameManager gm = Battle();
		Lay(3, 0, 0, 1, 0, 2, 1);
		Play.Run("swap 2 0 2 1");
		Assert.Equal(Global.Coinsper, gm.score);
		Assert.Equal(Global.Items_getMd5(gm.score.ToString(), "1sc"), gm.scoreSig);
		Assert.Equal("+" + Global.Coinsper, gm.GetComponentsInChildren<HUDPopUp>()[0].txt.text);
		Assert.Equal("4", Global.GetItems10(ItemsEnum.Life));
		// The score goal is met: its check mark pops in.
		Transform gou = Object.FindObjectOfType<uiGou>().transform;
		Play.Run("wait 0.1");
		Assert.True(gou.localScale.x > 1 && gou.localPosition.z == -18);

		Play.Run("wait 3");
		Assert.Equal(Vector3.one, gou.localScale);
		gm.score = 1000;
		// score is set without a new scoreSig, and after the next coins line it reads 0.
		Lay(3, 0, 0, 1, 0, 2, 1);
		Play.Run("swap 2 0 2 1");
		Assert.Equal(0, gm.score);
	}

	[Fact]
	public void MovesWarnNearTheEndAndStopAtZero()
	{
		GameManager gm = Battle();
		gm.moves = 26;
		// movesM is the signed copy of moves; 26 spent of 30 shows 4 left and brings up the red
		// warning.
		JMFUtils.wc.movesM = Global.Items_getMd5("26", "1" + Global.UUID + "dsgd888");
		GameObject warning = null;
		for (int i = 0; i < 10 && warning == null; i++) { Play.Run("wait 0.1"); warning = GameObject.Find("movesTxt(Clone)"); }
		Color red = warning.GetComponent<tk2dTextMesh>().color;
		Assert.True(red.r == 1 && red.g == 0 && red.b == 0);
		Assert.Equal("4", gm.GetComponentsInChildren<gameItemUI>()[0].movesTxtObject.text);

		gm.moves = 29;
		JMFUtils.wc.movesM = Global.Items_getMd5("29", "1" + Global.UUID + "dsgd888");
		Lay(0, 0, 0, 1, 0, 2, 1);
		Play.Run("swap 2 0 2 1", "wait 2");
		int units = Units(Chacter.Peasants);
		Lay(0, 0, 0, 1, 0, 2, 1);
		// The swap at 29 spent the last move, so this line is refused: moves stays 30 and no
		// peasant comes.
		Play.Run("swap 2 0 2 1");
		Assert.Equal(30, gm.moves);
		Assert.Equal(units, Units(Chacter.Peasants));
	}

	[Fact]
	public void ABoardWithNoMoveShowsTheNotice()
	{
		GameManager gm = Battle();
		// All four kinds are laid by (x + 2y) % 4; the notice that follows shows its bar
		// part-filled after 1 second and is gone 3.5 seconds later.
		for (int x = 0; x < 7; x++)
			for (int y = 0; y < 7; y++) Set(x, y, (x + 2 * y) % 4);
		gm.notifyBoardHasChanged();
		Play.Run("wait 1");
		nomoremoves notice = Object.FindObjectOfType<nomoremoves>();
		Assert.InRange(notice.jindutiao.fillAmount, 0.1f, 0.9f);
		Play.Run("wait 3.5");
		Assert.True(notice == null);
	}

	[Fact]
	public void ARockCoversATileAndGrowsToFive()
	{
		GameManager gm = Battle();
		Lay(0, 0, 0, 1, 0, 2, 1);
		BoardPanel rock = gm.board[3, 0].panelFront;
		// panelScripts[3] makes the front panel at (3,0) a rock. The line beside it raises the
		// rock's durability to 1, a swap with it is refused, and five hits grow it to 5.
		rock.setType(gm.GetComponent<BoardLayout>().panelScripts[3], 0, true);
		Play.Run("swap 2 0 2 1");
		Assert.Equal(1, rock.durability);
		Play.Run("wait 2", "swap 3 0 4 0");
		Assert.Equal(1, gm.moves);
		for (int i = 0; i < 5; i++) gm.board[3, 0].panelHit();
		Assert.Equal(5, rock.durability);
		Assert.Equal(1, WinningConditions.nowGrowCount);
	}
}
