// Stands in for the match-3 board framework: piece and panel kinds, the layout's panel list, the piece's colour index.
using System.Collections.Generic;
using UnityEngine;

public class PieceDefinition : MonoBehaviour
{
	public GameManager gm { get { return JMFUtils.gm; } }
	public GameObject[] skin;

	public virtual bool performPower(int[] arrayRef) { return false; }
	public virtual bool powerMatched(int posX1, int posY1, int posX2, int posY2, bool execute, PieceDefinition thisPd, PieceDefinition otherPd) { return false; }
	// Returns true when this piece takes the run through (xPos, yPos); the lists exclude that cell.
	public virtual bool matchConditions(int xPos, int yPos, List<Board> linkedCubesX, List<Board> linkedCubesY) { return false; }
	public virtual void onGameStart(Board board) { }
	public virtual void onPieceCreated(GamePiece gp) { }
	public virtual void onPieceDestroyed(GamePiece gp) { }
	public virtual void onPlayerMove(Board board) { }
	public virtual void onBoardStabilize(Board board) { }
	public virtual void splashDamage(Board board) { }
	public virtual GameObject getSkin(int num) { return null; }
	public virtual int skinToUseDuringSpawn(int x, int y) { return 0; }
	public virtual PieceDefinition chanceToSpawnThis(int x, int y) { return null; }
	public virtual void extraPiecePositioning(GameObject thisPiece) { }
	public virtual void checkPattern(int xPos, int yPos, int checkNum) { }
}

public class NormalPiece : PieceDefinition { }
public class HorizontalPiece : PieceDefinition { }

// A plain panel: takes no hits and allows everything.
public class PanelDefinition : MonoBehaviour
{
	public virtual bool gotHit(BoardPanel bp) { return false; }
	public virtual bool splashDamage(BoardPanel bp) { return false; }
	public virtual bool allowsGravity(BoardPanel bp) { return true; }
	public virtual bool isMatchable(BoardPanel bp) { return true; }
	public virtual bool isSwitchable(BoardPanel bp) { return true; }
	public virtual bool isDestructible(BoardPanel bp) { return true; }
	public virtual bool isStealable(BoardPanel bp) { return true; }
	public virtual bool isFillable(BoardPanel bp) { return true; }
	public virtual bool isSolid(BoardPanel bp, bool isfront = false) { return false; }
	public virtual void playAudioVisuals(BoardPanel bp) { }
}

public class BasicPanel : PanelDefinition { }
public class EmptyPanel : PanelDefinition { }

// panelScripts: [0] the panel behind, [1] the empty front (both added by GameManager when unset), [2] and [3] the rocks bosses drop.
public class BoardLayout : MonoBehaviour
{
	public PanelDefinition[] panelScripts = new PanelDefinition[4];
}

public class PieceTracker : MonoBehaviour
{
	public int Number;
}
