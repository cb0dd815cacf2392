// Stands in for the match-3 board framework: the board, the player's swap, runs, summons and refills.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GameManager : MonoBehaviour
{
	public int boardWidth = 7, boardHeight = 7;
	// Bounds for Random.Range when bosses pick tiles; a max left at 0 becomes the board's size.
	public int boardWMin, boardWMax, boardHMin, boardHMax;
	// Cell (x, y) sits at this object's position + (x, y) * cellSize.
	public float cellSize = 1f;
	public float gemSwitchSpeed = 0.3f;
	public Board[,] board;
	// moves counts the moves made; maxnum adds up what BattleManager.CreatCharacater passes per summon.
	public int moves, score, maxnum;
	public string scoreSig;
	public bool startFlag, canMove, isGameOver, isGameUIZhanting;
	public List<GameObject> suggestedPieces = new List<GameObject>();
	public BoardAudio audioScript;
	public BoardAnim animScript;

	PieceDefinition normal;
	PieceDefinition[] specials;
	List<Chacter> kinds = new List<Chacter>();
	List<float> odds = new List<float>();
	internal bool busy;

	void Awake()
	{
		JMFUtils.gm = this;
		normal = need<NormalPiece>();
		specials = new PieceDefinition[] { need<VerticalPiece>() };
	}

	T need<T>() where T : Component
	{
		T c = GetComponent<T>();
		return c != null ? c : gameObject.AddComponent<T>();
	}

	void Start()
	{
		if (audioScript == null) audioScript = need<BoardAudio>();
		if (animScript == null) animScript = need<BoardAnim>();
		BoardLayout layout = need<BoardLayout>();
		if (layout.panelScripts == null || layout.panelScripts.Length < 4) Array.Resize(ref layout.panelScripts, 4);
		if (layout.panelScripts[0] == null) layout.panelScripts[0] = need<BasicPanel>();
		if (layout.panelScripts[1] == null) layout.panelScripts[1] = need<EmptyPanel>();
		if (boardWMax == 0) boardWMax = boardWidth;
		if (boardHMax == 0) boardHMax = boardHeight;
		// The board's camera: bosses map battle points onto the board through it.
		Global.PazzleCam = GetComponentsInChildren<Camera>().FirstOrDefault();
		readArmy();
		board = new Board[boardWidth, boardHeight];
		for (int x = 0; x < boardWidth; x++)
			for (int y = 0; y < boardHeight; y++)
				board[x, y] = new Board(this, x, y, transform.position + new Vector3(x, y, 0) * cellSize, layout.panelScripts[0], layout.panelScripts[1]);
		reroll();
		// The gems drop in: the board takes moves once they have settled.
		notifyBoardHasChanged();
		scoreSig = sig();
		JMFUtils.wc.movesM = JMFUtils.wc.movesSig();
		canMove = true;
	}

	// Gem kinds and their odds, as ChooseSlotContainer draws its bar: the chosen units share at most
	// 100-canfill by their gailvValues odds, and coins gems take canfill.
	void readArmy()
	{
		float sum = 0, cantfill = Global.canfill["Stage" + Global.LevelNow];
		foreach (string s in Global.ChoosenArmy)
		{
			Chacter c = (Chacter)Enum.Parse(typeof(Chacter), s);
			kinds.Add(c);
			odds.Add(gailvValues.getData(c, int.Parse(Global.CharactersSlot[s].ToString().Split(',')[5])).x);
			sum += odds[odds.Count - 1];
		}
		if (sum > 100 - cantfill)
			for (int i = 0; i < odds.Count; i++) odds[i] *= (100 - cantfill) / sum;
		kinds.Add(Chacter.Coins);
		odds.Add(cantfill);
	}

	// A kind drawn by the odds, leaving out notA and notB.
	int randomKind(int notA = -1, int notB = -1)
	{
		float total = 0;
		int last = -1;
		for (int i = 0; i < kinds.Count; i++)
			if (i != notA && i != notB && odds[i] > 0) { total += odds[i]; last = i; }
		if (last < 0) return UnityEngine.Random.Range(0, kinds.Count);
		float r = UnityEngine.Random.Range(0f, total);
		for (int i = 0; i < kinds.Count; i++)
			if (i != notA && i != notB && odds[i] > 0 && (r -= odds[i]) < 0) return i;
		return last;
	}

	void newGem(Board b, int k)
	{
		if (b.isFilled) Destroy(b.piece.thisPiece);
		GameObject g = (GameObject)Instantiate(BattleManager.AllGems[kinds[k].ToString()], b.position, Quaternion.identity);
		g.transform.parent = transform;
		ChacterFlag f = g.GetComponent<ChacterFlag>();
		if (f == null) f = g.AddComponent<ChacterFlag>();
		PieceTracker t = g.GetComponent<PieceTracker>();
		if (t == null) t = g.AddComponent<PieceTracker>();
		f.chacter = kinds[k];
		t.Number = k;
		b.piece.thisPiece = g;
		b.piece.pd = normal;
	}

	// Deals new gems to every free cell until the board holds no run and at least one move.
	void reroll()
	{
		for (int tries = 0; tries < 100; tries++)
		{
			for (int x = 0; x < boardWidth; x++)
				for (int y = 0; y < boardHeight; y++)
					if (board[x, y].isFilled ? kindAt(x, y) >= 0 && board[x, y].switchable() : board[x, y].fillable())
						newGem(board[x, y], randomKind(twin(x, y, -1, 0), twin(x, y, 0, -1)));
			if (runs(true).Count + runs(false).Count == 0 && findMove() != null) return;
		}
	}

	// The kind of the two cells before (x, y) in a direction when they match, else -1.
	int twin(int x, int y, int dx, int dy)
	{
		if (!inside(x + 2 * dx, y + 2 * dy)) return -1;
		int k = kindAt(x + dx, y + dy);
		return k == kindAt(x + 2 * dx, y + 2 * dy) ? k : -1;
	}

	bool inside(int x, int y) { return x >= 0 && y >= 0 && x < boardWidth && y < boardHeight; }

	int kindAt(int x, int y) { return board[x, y].matchable() ? board[x, y].piece.thisPiece.GetComponent<PieceTracker>().Number : -1; }

	// Runs of three or more equal gems, along x (across) or along y.
	List<List<Board>> runs(bool across)
	{
		List<List<Board>> found = new List<List<Board>>();
		int lines = across ? boardHeight : boardWidth, len = across ? boardWidth : boardHeight;
		for (int a = 0; a < lines; a++)
			for (int i = 0; i < len; )
			{
				int k = across ? kindAt(i, a) : kindAt(a, i), e = i + 1;
				while (k >= 0 && e < len && (across ? kindAt(e, a) : kindAt(a, e)) == k) e++;
				if (k >= 0 && e - i >= 3)
				{
					List<Board> run = new List<Board>();
					for (int j = i; j < e; j++) run.Add(across ? board[j, a] : board[a, j]);
					found.Add(run);
				}
				i = e;
			}
		return found;
	}

	int line(int x, int y, int dx, int dy, int k)
	{
		int n = 0;
		while (inside(x += dx, y += dy) && kindAt(x, y) == k) n++;
		return n;
	}

	bool inRun(Board c)
	{
		int x = c.arrayRef[0], y = c.arrayRef[1], k = kindAt(x, y);
		return k >= 0 && (line(x, y, 1, 0, k) + line(x, y, -1, 0, k) >= 2 || line(x, y, 0, 1, k) + line(x, y, 0, -1, k) >= 2);
	}

	void exchange(Board a, Board b)
	{
		GameObject g = a.piece.thisPiece;
		PieceDefinition p = a.piece.pd;
		a.piece.thisPiece = b.piece.thisPiece;
		a.piece.pd = b.piece.pd;
		b.piece.thisPiece = g;
		b.piece.pd = p;
		if (a.isFilled) a.piece.thisPiece.transform.position = a.position;
		if (b.isFilled) b.piece.thisPiece.transform.position = b.position;
	}

	Board[] findMove()
	{
		for (int x = 0; x < boardWidth; x++)
			for (int y = 0; y < boardHeight; y++)
				for (int d = 0; d < 2; d++)
				{
					if (!inside(x + 1 - d, y + d)) continue;
					Board a = board[x, y], b = board[x + 1 - d, y + d];
					if (!a.switchable() || !b.switchable()) continue;
					exchange(a, b);
					bool ok = inRun(a) || inRun(b);
					exchange(a, b);
					if (ok) return new Board[] { a, b };
				}
		return null;
	}

	// With no move left the gems are dealt again; the hint is the two pieces of one move.
	void suggest()
	{
		Board[] m = findMove();
		if (m == null)
		{
			animScript.doAnim(animType.NOMOREMOVES, 0, 0, 0);
			reroll();
			m = findMove();
		}
		suggestedPieces.Clear();
		if (m != null && Global.Cansuggestion)
		{
			suggestedPieces.Add(m[0].piece.thisPiece);
			suggestedPieces.Add(m[1].piece.thisPiece);
		}
		printBoard();
	}

	// Nothing is drawn: the settled board is printed, top row first, a gem as its kind's number, a covered cell as #.
	void printBoard()
	{
		string s = "board " + string.Join(" ", kinds.Select((k, i) => i + "=" + k));
		for (int y = boardHeight - 1; y >= 0; y--)
		{
			s += "\n" + y + ":";
			for (int x = 0; x < boardWidth; x++)
				s += " " + (!(board[x, y].panelFront.pnd is EmptyPanel) ? "#" : board[x, y].isFilled ? kindAt(x, y).ToString() : ".");
		}
		Debug.Log(s + "\n   " + string.Join(" ", Enumerable.Range(0, boardWidth)));
	}

	// The player's move: swaps two neighbouring gems. A swap that makes no run is undone and is no move.
	// While the pause dialog is open (pausedUI.ispaused, as the battle items check) none is played.
	public bool swap(int x1, int y1, int x2, int y2)
	{
		if (board == null || !canMove || busy || isGameOver || isGameUIZhanting || pausedUI.ispaused) return false;
		if (!inside(x1, y1) || !inside(x2, y2) || Mathf.Abs(x1 - x2) + Mathf.Abs(y1 - y2) != 1) return false;
		Board a = board[x1, y1], b = board[x2, y2];
		if (!a.switchable() || !b.switchable()) return false;
		exchange(a, b);
		if (!inRun(a) && !inRun(b))
		{
			exchange(a, b);
			audioScript.playSound(PlayFx.BADMOVEFX);
			return false;
		}
		audioScript.playSound(PlayFx.SWITCHFX);
		JMFUtils.wc.checkMoves();
		moves++;
		JMFUtils.wc.movesM = JMFUtils.wc.movesSig();
		suggestedPieces.Clear();
		clearRuns(a, b);
		busy = true;
		StartCoroutine(settle());
		return true;
	}

	// Each run is offered to the special pieces first, at a cell it shares with a crossing run, else a
	// swapped cell, else its middle. A piece that takes it leaves that cell to itself and the board clears
	// the rest; a run none takes is cleared and summons one unit of its kind.
	bool clearRuns(Board m1, Board m2)
	{
		List<List<Board>> across = runs(true), down = runs(false), done = new List<List<Board>>();
		if (across.Count + down.Count == 0) return false;
		List<Board> gone = new List<Board>();
		foreach (List<Board> run in across.Concat(down))
		{
			if (done.Contains(run)) continue;
			bool isAcross = across.Contains(run);
			List<Board> cross = (isAcross ? down : across).Find(r => !done.Contains(r) && r.Exists(run.Contains));
			Board o = cross != null ? run.Find(cross.Contains) : run.Contains(m1) ? m1 : run.Contains(m2) ? m2 : run[run.Count / 2];
			done.Add(run);
			if (cross != null) done.Add(cross);
			List<Board> h = isAcross ? run : cross, v = isAcross ? cross : run;
			List<Board> linkedX = h == null ? new List<Board>() : h.FindAll(c => c != o);
			List<Board> linkedY = v == null ? new List<Board>() : v.FindAll(c => c != o);
			if (specials.Any(pd => pd.matchConditions(o.arrayRef[0], o.arrayRef[1], linkedX, linkedY)))
			{
				o.locked = true;
				gone.AddRange(linkedX);
				gone.AddRange(linkedY);
				continue;
			}
			Chacter kind = o.piece.thisPiece.GetComponent<ChacterFlag>().chacter;
			gone.AddRange(run);
			BattleManager.CreatCharacater(kind);
			if (cross == null) continue;
			gone.AddRange(cross);
			BattleManager.CreatCharacater(kind);
		}
		HashSet<Board> cleared = new HashSet<Board>(gone), splashed = new HashSet<Board>();
		foreach (Board c in cleared)
		{
			c.destroyBox(false);
			for (int d = 0; d < 4; d++)
			{
				int x = c.arrayRef[0] + (d == 0 ? 1 : d == 1 ? -1 : 0), y = c.arrayRef[1] + (d == 2 ? 1 : d == 3 ? -1 : 0);
				if (inside(x, y) && !cleared.Contains(board[x, y]) && splashed.Add(board[x, y])) board[x, y].splash();
			}
		}
		audioScript.playSound(PlayFx.MATCHFX);
		return true;
	}

	// Refills empty cells and clears new runs until no run is left and no cell waits.
	IEnumerator settle()
	{
		busy = true;
		do
		{
			yield return new WaitForSeconds(gemSwitchSpeed);
			foreach (Board b in board)
				if (!b.isFilled && b.fillable()) newGem(b, randomKind());
		} while (clearRuns(null, null) || waiting());
		busy = false;
		suggest();
	}

	bool waiting()
	{
		foreach (Board b in board)
			if (b.locked || (!b.isFilled && b.fillable())) return true;
		return false;
	}

	public void notifyBoardHasChanged()
	{
		if (board == null || busy) return;
		busy = true;
		StartCoroutine(settle());
	}

	string sig() { return Global.Items_getMd5(score.ToString(), Global.LevelNow.ToString() + "sc"); }

	// The HUD's Score counter adds num to score and signs it (scoreSig). No stage sets a score goal: its goal is 0.
	public void increaseScore(int num, int x, int y, int type, bool show)
	{
		foreach (CollectNumItem c in (CollectNumItem[])FindObjectsOfType(typeof(CollectNumItem)))
			if (c.thisCollect == CollectEnum.Score) c.show(score + num, 0, num);
	}

	public void increaseMaxnum(int num) { maxnum += num; }

	public IEnumerator lockJustCreated(int x, int y, float time)
	{
		board[x, y].locked = true;
		yield return new WaitForSeconds(time);
		board[x, y].locked = false;
		notifyBoardHasChanged();
	}

	public IEnumerator destroyInTime(int x, int y, float delay, int score)
	{
		yield return new WaitForSeconds(delay);
		board[x, y].destroyBox(false);
		notifyBoardHasChanged();
	}

	// Moves the first piece onto the second and marks both for destroyMarked.
	public IEnumerator mergePieces(int x1, int y1, int x2, int y2, bool flag)
	{
		board[x1, y1].marked = board[x2, y2].marked = true;
		if (board[x1, y1].isFilled) LeanTween.move(board[x1, y1].piece.thisPiece, board[x2, y2].position, gemSwitchSpeed);
		yield return new WaitForSeconds(gemSwitchSpeed);
	}
}
