// Stands in for the match-3 board framework: one cell, its piece and its two panels.
using UnityEngine;

public class Board
{
	public GameManager gm;
	public int[] arrayRef;
	public Vector3 position;
	public GamePiece piece = new GamePiece();
	public BoardPanel panel, panelFront;
	internal bool locked, marked;

	public Board(GameManager gm, int x, int y, Vector3 position, PanelDefinition back, PanelDefinition front)
	{
		this.gm = gm;
		arrayRef = new int[] { x, y };
		this.position = piece.position = position;
		panel = new BoardPanel(this, back);
		panelFront = new BoardPanel(this, front);
	}

	public bool isFilled { get { return piece.thisPiece != null; } }

	internal bool matchable() { return isFilled && !locked && panel.pnd.isMatchable(panel) && panelFront.pnd.isMatchable(panelFront); }
	internal bool switchable() { return isFilled && !locked && panel.pnd.isSwitchable(panel) && panelFront.pnd.isSwitchable(panelFront); }
	internal bool fillable() { return panel.pnd.isFillable(panel) && panelFront.pnd.isFillable(panelFront); }

	// A hit or a splash goes to the front panel unless it is empty, else to the one behind.
	BoardPanel struck { get { return panelFront.pnd is EmptyPanel ? panel : panelFront; } }
	public void panelHit() { struck.pnd.gotHit(struck); }
	internal void splash() { struck.pnd.splashDamage(struck); }

	// Hits the panels, then removes the piece unless a panel keeps it.
	public void destroyBox(bool flag)
	{
		panelHit();
		locked = marked = false;
		if (!isFilled || !panel.pnd.isDestructible(panel) || !panelFront.pnd.isDestructible(panelFront)) return;
		Object.Destroy(piece.thisPiece);
		piece.thisPiece = null;
		piece.pd = null;
	}

	public void destroyMarked(bool flag) { if (marked) destroyBox(flag); }

	public void convertToSpecial(PieceDefinition pd) { piece.pd = pd; }
}

public class GamePiece
{
	public GameObject thisPiece;
	public PieceDefinition pd;
	public Vector3 position;
}

public class BoardPanel
{
	public Board master;
	public PanelDefinition pnd;
	public int durability;

	public BoardPanel(Board master, PanelDefinition pnd) { this.master = master; this.pnd = pnd; }

	public void setType(PanelDefinition pnd, int durability, bool flag)
	{
		this.pnd = pnd;
		this.durability = durability;
	}
}
