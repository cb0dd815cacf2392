// Stands in for the match-3 board framework: the board's sound and animation scripts.
using UnityEngine;

public class BoardAudio : MonoBehaviour
{
	AudioSource own;

	// The game's clip library, and the music source: the library's own (the kept "AudioSource" object), else one on this object.
	public AudioSourceScript audioLib { get { return AudioSourceScript.Audiolib; } }
	public AudioSource player
	{
		get
		{
			AudioSource kept = audioLib.gameObject != null ? audioLib.GetComponent<AudioSource>() : null;
			if (kept != null) return kept;
			if (own == null) own = gameObject.AddComponent<AudioSource>();
			return own;
		}
	}

	// The stage's music starts with the board.
	void Start()
	{
		if (!Global.MusicEff) return;
		player.clip = audioLib.bgm;
		player.loop = true;
		player.volume = 1;
		player.Play();
	}

	// Plays the library's clip for fx; n picks among a list of clips.
	public void playSound(PlayFx fx, int n = 0)
	{
		NGUITools.PlaySound(clip(audioLib, fx, n));
	}

	static AudioClip clip(AudioSourceScript a, PlayFx fx, int n)
	{
		switch (fx)
		{
			case PlayFx.MATCHFX: return pick(a.matchSoundFx, n);
			case PlayFx.SPECIALMATCH: return a.specialMatchSoundFx;
			case PlayFx.SWITCHFX: return a.switchSoundFx;
			case PlayFx.DROPFX: return pick(a.DropSoundFx, n);
			case PlayFx.BADMOVEFX: return a.badMoveSoundFx;
			case PlayFx.ARROWFX: return a.arrowSoundFx;
			case PlayFx.STAR: return a.starSoundFx;
			case PlayFx.RAINBOW: return a.rainbowSoundFx;
			case PlayFx.GAMEOVER: return a.gameOverSoundFx;
			case PlayFx.ROCKP: return pick(a.rockPanelHitFx, n);
			case PlayFx.LOCKP: return pick(a.lockedPanelHitFx, n);
			case PlayFx.ICEP: return a.icePanelHitFx;
			case PlayFx.SHADEDP: return pick(a.shadedPanelHitFx, n);
			case PlayFx.CONVERTSPEC: return a.convertingSpecialFx;
			case PlayFx.TREASURECOLLECTED: return a.treasureCollectedFx;
			case PlayFx.PLUSITEMCREATED: return a.plusTtemCreatedFx;
			case PlayFx.PLUSGO: return a.plusGoFx;
			case PlayFx.ARROWCREAT: return a.arrowCreatFx;
			case PlayFx.BOOMCREAT: return a.boomCreatFx;
			case PlayFx.RAINBOWCREAT: return a.rainbowCreatFx;
			case PlayFx.TAPPLUS: return a.tapPlus;
			case PlayFx.TAPPLUSREALSE: return a.tapPlusRealse;
			case PlayFx.TAPSELECT: return pick(a.tapselect, n);
			case PlayFx.GROWP: return a.growPanelHitFx;
			case PlayFx.MOSS: return pick(a.mossBoomFx, n);
			case PlayFx.GOBLIN: return pick(a.goblinFx, n);
			// LEVELCOM, LEVELWIN and WINSTAR: levelsAudio in that order.
			default: return pick(a.levelsAudio, fx - PlayFx.LEVELCOM);
		}
	}

	static AudioClip pick(AudioClip[] clips, int n)
	{
		return clips == null || clips.Length == 0 ? null : clips[Mathf.Abs(n) % clips.Length];
	}
}

public class BoardAnim : MonoBehaviour
{
	// Nothing is drawn: the animation asked for is printed; with no more moves the game's notice shows.
	public void doAnim(animType type, int x, int y, int n)
	{
		Debug.Log("doAnim " + type + " at " + x + "," + y + " (" + n + ")");
		if (type == animType.NOMOREMOVES) Instantiate(Resources.Load("nomoremoves"));
	}
}
