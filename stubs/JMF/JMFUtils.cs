// Stands in for the match-3 board framework: where the game finds the board and its goals.
public static class JMFUtils
{
	public static GameManager gm;
	public static WinningConditions wc;
}

namespace JMFExtensions { }
