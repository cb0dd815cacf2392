/*
 * A piece definition whose overrides do nothing: it never fires a power, never merges, never
 * qualifies for creation, never offers itself at spawn, and ignores every game event.
 */
using UnityEngine;
using System.Collections.Generic;
public class aTemplate1 : PieceDefinition{

	public override bool performPower(int[] arrayRef){  // returns true if animating.
		return false;
	}
	
	public override bool powerMatched(int posX1, int posY1, int posX2, int posY2, bool execute, PieceDefinition thisPd, PieceDefinition otherPd){ // return true if this CAN merge with other in any way
		return false;
	}
	
	//base this specical piece's creation upon certain conditions
	public override bool matchConditions(int xPos, int yPos, List<Board> linkedCubesX, List<Board> linkedCubesY) {
		return false;
	}

	public override void onGameStart(Board board) {
	}

	public override void onPieceCreated(GamePiece gp) {
	}

	public override void onPieceDestroyed(GamePiece gp) {
	}

	public override void onPlayerMove(Board board) {
	}

	public override void onBoardStabilize(Board board) {
	}

	public override void splashDamage(Board board) {
	}
	
	/// <summary>
	/// Returns the base class's skin entry directly, so num must be a valid index into skin.
	/// </summary>
	public override GameObject getSkin(int num) {
		return skin[num];
	}
	
	public override int skinToUseDuringSpawn(int x, int y) {
		return 0;
	}
	
	/// <summary>
	/// Returning null means this definition never proposes itself for a spawn.
	/// </summary>
	public override PieceDefinition chanceToSpawnThis(int x, int y) {
		return null;
	}

	

	public override void extraPiecePositioning(GameObject thisPiece){

	}


	/// <summary>
	/// Pattern checks are left entirely to the base implementation.
	/// </summary>
	public override void checkPattern(int xPos, int yPos, int checkNum) {
		base.checkPattern(xPos, yPos, checkNum);
	}
}
