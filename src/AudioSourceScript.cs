/*
 * Plays unit and enemy sound effects for the battle, holding clips assigned in the Inspector and
 * exposing four public entry points (playOutSounds, playHitSounds, playBehitSounds,
 * playDeathSounds). Each entry point switches on a Chacter value and forwards to a private Play_
 * method, and several unit types can share one method. All Play_ methods but Play_ENBoss2Hit check
 * a customBool gate, play a clip through NGUITools.PlaySound and then start that gate's coolDown
 * coroutine, so rapid repeats within a few hundredths of a second are dropped. Clips are read
 * through the static Audiolib, which Start points at this instance and keeps alive across scenes.
 * Update shows a quit prompt when Escape is pressed.
 */
using UnityEngine;

public class AudioSourceScript : MonoBehaviour
{
	public AudioClip map_music;	
	public AudioClip bgm;	
	public AudioClip gameOverSoundFx;
	public AudioClip switchSoundFx;
	public AudioClip[] DropSoundFx;
	public AudioClip[] matchSoundFx;
	public AudioClip specialMatchSoundFx;
	public AudioClip badMoveSoundFx;
	public AudioClip arrowSoundFx;
	public AudioClip starSoundFx;
	public AudioClip rainbowSoundFx;
	public AudioClip[] rockPanelHitFx;
	public AudioClip[] shadedPanelHitFx;
	public AudioClip icePanelHitFx;
	public AudioClip[] lockedPanelHitFx;
	public AudioClip growPanelHitFx;
	public AudioClip convertingSpecialFx;
	public AudioClip treasureCollectedFx;
	public AudioClip plusTtemCreatedFx;
	public AudioClip plusGoFx;
	public AudioClip arrowCreatFx;
	public AudioClip boomCreatFx;
	public AudioClip rainbowCreatFx;
	public AudioClip ShaiZiOkFx;
	public AudioClip tapPlus;
	public AudioClip tapPlusRealse;
	public AudioClip[] tapselect;
	public AudioClip[] magicZero;
	public AudioClip[] levelsAudio;
	public AudioClip shopBuyItem;
	public AudioClip teachin;
	public AudioClip poptimeMusic;
	public AudioClip nomoremove;
	public AudioClip unlockSound;
	public AudioClip[] mossBoomFx;
	public AudioClip[] goblinFx;
	public AudioClip enter;
	public AudioClip unlocklv;


	/// <summary>
	/// Needs at least three clips, because the spawn sound picks Random.Range(0, 3), which returns
	/// 0, 1 or 2 (the integer overload excludes the upper bound).
	/// </summary>
	public AudioClip[] PeasantsOutSd;/// 农民 
	/// <summary>
	/// Needs at least three clips: indices 0 and 1 are picked at random for a normal hit, and index
	/// 2 is used when a non-zero flag is passed.
	/// </summary>
	public AudioClip[] PeasantsHitSd;
	public AudioClip[] PeasantsbeHitSd;
	public AudioClip[] PeasantsDeathSd;

	/// <summary>
	/// Needs at least three clips for the Random.Range(0, 3) pick in Play_SwordsmenOutSd.
	/// </summary>
	public AudioClip[] SwordsmenOutSd;/// 剑士 
	/// <summary>
	/// Needs at least five clips, since Play_SwordsmenHit draws Random.Range(0, 5), giving an index
	/// from 0 to 4; this array also serves the other Chacter values that playHitSounds routes to
	/// Play_SwordsmenHit.
	/// </summary>
	public AudioClip[] SwordsmenHitSd;
	public AudioClip[] SwordsmenbeHitSd;
	public AudioClip[] SwordsmenDeathSd;

	public AudioClip[] SergeantSwordsmenOutSd;/// 高级剑士 

	/// <summary>
	/// Needs at least three clips for the Random.Range(0, 3) spawn pick.
	/// </summary>
	public AudioClip[] ArchersOutSd;/// 弓箭手 
	public AudioClip[] ArchersHitSd;
	public AudioClip[] ArchersbeHitSd;
	public AudioClip[] ArchersDeathSd;

	public AudioClip[] PikemenOutSd;/// 击剑士 

	public AudioClip[] EagleWarriorOutSd;/// 鹰勇士 
	public AudioClip[] EagleWarriorbeHitSd;
	public AudioClip[] EagleWarriorDeathSd;

	public AudioClip[] ArmouredSwordsmenOutSd;/// 武装剑士 
	public AudioClip[] ArmouredSwordsmenHitSd;
	public AudioClip[] ArmouredSwordsmenbeHitSd;
	public AudioClip[] ArmouredSwordsmenDeathSd;

	public AudioClip[] WarlockOutSd;/// 术士 
	public AudioClip[] WarlockbeHitSd;
	public AudioClip[] WarlockDeathSd;

	public AudioClip[] FeudalKnightsOutSd;/// 封建骑士 
	public AudioClip[] FeudalKnightsbeHitSd;
	public AudioClip[] FeudalKnightsDeathSd;

	public AudioClip[] RoyalKnightsOutSd;/// 王骑士 
	public AudioClip[] RoyalKnightsHitSd;
	public AudioClip[] RoyalKnightsbeHitSd;
	public AudioClip[] RoyalKnightsDeathSd;

	public AudioClip[] WizardsOutSd;/// 巫师 
	public AudioClip[] WizardsHitSd;
	public AudioClip[] WizardsbeHitSd;
	public AudioClip[] WizardsDeathSd;

	public AudioClip[] RoyalGuardsOutSd;/// 皇家卫士 
	public AudioClip[] RoyalGuardsbeHitSd;
	public AudioClip[] RoyalGuardsDeathSd;

	/// <summary>
	/// Needs at least two clips for the Random.Range(0, 2) pick in Play_ENAHit.
	/// </summary>
	public AudioClip[] ENAHitSd;/// 敌人 
	/// <summary>
	/// Needs at least four clips, since Play_EN1BeHit draws an index from 0 to 3.
	/// </summary>
	public AudioClip[] EN1beHitSd;
	public AudioClip[] EN1DeathSd;
	public AudioClip[] EN2HitSd;
	public AudioClip[] ENC1HitSd;
	public AudioClip[] EN4HitSd;

	/// <summary>
	/// Index 0 is the default hit clip and index 1 is played when flag equals 1, so at least two
	/// entries are required.
	/// </summary>
	public AudioClip[] ENDHitSd;
	public AudioClip[] ENDbeHitSd;
	public AudioClip[] ENDDeathSd;


	public AudioClip[] ENEHitSd;
	public AudioClip[] ENEbeHitSd;
	public AudioClip[] ENEDeathSd;

	/// <summary>
	/// Indices 0 and 1 are the random normal hits and index 2 is the flag 1 variant, so three
	/// entries are required.
	/// </summary>
	public AudioClip[] ENFHitSd;
	public AudioClip[] ENFbeHitSd;
	public AudioClip[] ENFDeathSd;

	public AudioClip[] ENGbeHitSd;
	public AudioClip[] ENGDeathSd;

	public AudioClip[] ENHHitSd;
	public AudioClip[] ENHDeathSd;

	public AudioClip[] ENIbeHitSd;
	public AudioClip[] ENIDeathSd;

	public AudioClip[] ENJHitSd;
	public AudioClip[] ENJbeHitSd;
	public AudioClip[] ENJDeathSd;

	public AudioClip[] ENKInOutSd;
	public AudioClip[] ENKHitSd;
	public AudioClip[] ENKDeathSd;

	public AudioClip[] ENLHitSd;
	public AudioClip[] ENLDeathSd;

	public AudioClip[] EN3DeathSd;

	public AudioClip[] ENbaojiSd;
	/// <summary>
	/// The boss arrays are indexed directly by the switch statements rather than at random, so each
	/// one must reach the highest index that is used: ENboss1Sd needs index 3, ENboss4Sd index 3,
	/// ENboss5Sd index 1 and ENboss6Sd index 3.
	/// </summary>
	public AudioClip[] ENboss1Sd;
	/// <summary>
	/// Needs at least six clips: indices 3 and 4 are used for hits and index 5 for death.
	/// </summary>
	public AudioClip[] ENboss2Sd;
	public AudioClip[] ENboss3Sd;
	public AudioClip[] ENboss4Sd;
	public AudioClip[] ENboss5Sd;
	public AudioClip[] ENboss6Sd;

	/// <summary>
	/// Shared handle that the Play_ methods read clips from. Start replaces it with the scene
	/// instance, so the clip arrays it exposes are the Inspector-assigned ones only after Start has
	/// run.
	/// </summary>
	public static AudioSourceScript Audiolib = new AudioSourceScript();


	public Texture2D cursorTexture;
	public CursorMode cursorMode = CursorMode.ForceSoftware;
	public Vector2 hotSpot = Vector2.zero;

	public AudioClip[] swipeEffSd;
	public AudioClip haojiaoSd;
	public AudioClip spartansoulsSd;
	public AudioClip HeartofangelSd;
	public AudioClip boulderBoomSd;
	public AudioClip egateBoomSd;
	public AudioClip egateDone;
	public AudioClip pikeupCoins;
	public AudioClip waveLoseSd;
	public AudioClip waveWinSd;
	public AudioClip unlockSd;
	
	
	/// <summary>
	/// One gate per sound method. A play happens only while the gate's state is false, and each
	/// play then starts coolDown on the same gate with that method's delay.
	/// </summary>
	customBool PeasantsOutbool = new customBool();
	customBool SergeantSwordsmenOutSdbool = new customBool();
	customBool SwordsmenOutSdbool = new customBool();
	customBool PikemenOutSdbool = new customBool();
	customBool ArchersOutSdbool = new customBool();
	customBool EagleWarriorOutSdbool = new customBool();
	customBool ArmouredSwordsmenOutSdbool = new customBool();
	customBool FeudalKnightsOutSdbool = new customBool();
	customBool WarlockOutSdbool = new customBool();
	customBool RoyalKnightsOutSdbool = new customBool();
	customBool WizardsOutSdbool = new customBool();
	customBool RoyalGuardsOutSdbool = new customBool();
	
	/// <summary>
	/// Hit gates. A gate is shared by every Chacter value that playHitSounds routes to the same
	/// method, so a Swordsmen hit can suppress a Pikemen or ENB hit that arrives in the same
	/// window.
	/// </summary>
	customBool PeasantsHitbool = new customBool();
	customBool SwordsmenHitbool = new customBool();
	customBool ArchersHitbool = new customBool();
	customBool ArmouredSwordsmenHitbool = new customBool();
	customBool RoyalKnightsHitbool = new customBool();
	customBool WizardsHitbool = new customBool();
	customBool EN2Hitbool = new customBool();
	customBool EN3Hitbool = new customBool();
	customBool EN4Hitbool = new customBool();
	customBool ENDHitbool = new customBool();
	customBool ENFHitbool = new customBool();
	customBool ENHHitbool = new customBool();
	customBool ENKHitbool = new customBool();
	
	/// <summary>
	/// Gates for the sounds played when a unit takes a hit, following the same state-then-coolDown
	/// pattern as the spawn and hit gates.
	/// </summary>
	customBool PeasantsBeHitbool = new customBool();
	customBool SwordsmenBeHitbool = new customBool();
	customBool ArchersBeHitbool = new customBool();
	customBool EagleWarriorBeHitbool = new customBool();
	customBool ArmouredSwordsmenBeHitbool = new customBool();
	customBool WarlockBeHitbool = new customBool();
	customBool FeudalKnightsBeHitbool = new customBool();
	customBool RoyalKnightsBeHitbool = new customBool();
	customBool WizardsBeHitbool = new customBool();
	customBool RoyalGuardsBeHitbool = new customBool();
	
	/// <summary>
	/// Death gates. Enemy death gates follow below, and the boss deaths in playDeathSounds have no
	/// gate.
	/// </summary>
	customBool Peasantsdeathbool = new customBool();
	customBool Swordsmendeathbool = new customBool();
	customBool Archersdeathbool = new customBool();
	customBool EagleWarriordeathbool = new customBool();
	customBool ArmouredSwordsmendeathbool = new customBool();
	customBool Warlockdeathbool = new customBool();
	customBool FeudalKnightsdeathbool = new customBool();
	customBool RoyalKnightsdeathbool = new customBool();
	customBool Wizardsdeathbool = new customBool();
	customBool RoyalGuardsdeathbool = new customBool();
	
	
	customBool ENAHitbool = new customBool();
	customBool ENEHitbool = new customBool();
	customBool ENJHitbool = new customBool();
	customBool ENLHitbool = new customBool();

	
	customBool EN1BeHitbool = new customBool();
	customBool ENDBeHitbool = new customBool();
	customBool ENEBeHitbool = new customBool();
	customBool ENFBeHitbool = new customBool();
	customBool ENGBeHitbool = new customBool();
	customBool ENIBeHitbool = new customBool();
	customBool ENJBeHitbool = new customBool();
	
	
	customBool EN1deathbool = new customBool();
	customBool EN3deathbool = new customBool();
	customBool ENDdeathbool = new customBool();
	customBool ENEdeathbool = new customBool();
	customBool ENFdeathbool = new customBool();
	customBool ENGdeathbool = new customBool();
	customBool ENHdeathbool = new customBool();
	customBool ENIdeathbool = new customBool();
	customBool ENJdeathbool = new customBool();
	customBool ENKdeathbool = new customBool();
	customBool ENLdeathbool = new customBool();

	/// <summary>
	/// Runs before Start on the instantiated object.
	/// </summary>
	void Awake()
	{
		// Instantiate appends "(Clone)" to object names, and removing it leaves the object with
		// its prefab's name.
		gameObject.name = gameObject.name.Replace("(Clone)",string.Empty);
	}
	
	
	// Use this for initialization
	void Start ()
	{
		// Keeps this object alive through scene loads, so the same clip set and cooldown gates
		// persist between scenes.
		DontDestroyOnLoad(this);			
		// From here on, every Play_ method reads its clips from this instance through the static
		// handle.
		Audiolib = this;
	}


	/// <summary>
	/// Shows the pattern the other Play_ methods repeat: skip if the gate is active, otherwise play
	/// one clip and start the gate's cooldown.
	/// </summary>
	void Play_PeasantsOutSound()
	{
		// While the gate's state is true, the request is dropped rather than queued.
		if (!PeasantsOutbool.state)
		{
			// Random.Range(0, 3) returns 0, 1 or 2, so any of the first three clips may play with
			// equal chance.
			NGUITools.PlaySound(Audiolib.PeasantsOutSd[Random.Range(0, 3)]);
			// Started after the sound so the gate's coolDown coroutine runs on this component with
			// a 0.05 second delay; the other methods use delays between 0.01 and 0.08 seconds.
			StartCoroutine(PeasantsOutbool.coolDown(0.05f));
		}
	}

	void Play_SergeantSwordsmenOutSd()
	{
		if (!SergeantSwordsmenOutSdbool.state)
		{
			NGUITools.PlaySound(Audiolib.SergeantSwordsmenOutSd[Random.Range(0, 2)]);
			StartCoroutine(SergeantSwordsmenOutSdbool.coolDown(0.03f));
		}
	}

	void Play_SwordsmenOutSd()
	{
		if (!SwordsmenOutSdbool.state)
		{
			NGUITools.PlaySound(Audiolib.SwordsmenOutSd[Random.Range(0, 3)]);
			StartCoroutine(SwordsmenOutSdbool.coolDown(0.03f));
		}
	}

	void Play_PikemenOutSd()
	{
		if (!PikemenOutSdbool.state)
		{
			NGUITools.PlaySound(Audiolib.PikemenOutSd[Random.Range(0, 2)]);
			StartCoroutine(PikemenOutSdbool.coolDown(0.03f));
		}
	}

	void Play_ArchersOutSd()
	{
		if (!ArchersOutSdbool.state)
		{
			NGUITools.PlaySound(Audiolib.ArchersOutSd[Random.Range(0, 3)]);
			StartCoroutine(ArchersOutSdbool.coolDown(0.02f));
		}
	}

	void Play_EagleWarriorOutSd()
	{
		if (!EagleWarriorOutSdbool.state)
		{
			NGUITools.PlaySound(Audiolib.EagleWarriorOutSd[Random.Range(0, 2)]);
			StartCoroutine(EagleWarriorOutSdbool.coolDown(0.02f));
		}
	}

	void Play_ArmouredSwordsmenOutSd()
	{
		if (!ArmouredSwordsmenOutSdbool.state)
		{
			// Random.Range(0, 1) always returns 0, so this and the other (0, 1) calls always play
			// the first clip.
			NGUITools.PlaySound(Audiolib.ArmouredSwordsmenOutSd[Random.Range(0, 1)]);
			StartCoroutine(ArmouredSwordsmenOutSdbool.coolDown(0.02f));
		}
	}

	void Play_FeudalKnightsOutSd()
	{
		if (!FeudalKnightsOutSdbool.state)
		{
			NGUITools.PlaySound(Audiolib.FeudalKnightsOutSd[Random.Range(0, 1)]);
			StartCoroutine(FeudalKnightsOutSdbool.coolDown(0.02f));
		}
	}

	void Play_WarlockOutSd()
	{
		if (!WarlockOutSdbool.state)
		{
			NGUITools.PlaySound(Audiolib.WarlockOutSd[Random.Range(0, 1)]);
			StartCoroutine(WarlockOutSdbool.coolDown(0.02f));
		}
	}

	void Play_RoyalKnightsOutSd()
	{
		if (!RoyalKnightsOutSdbool.state)
		{
			NGUITools.PlaySound(Audiolib.RoyalKnightsOutSd[Random.Range(0, 1)]);
			StartCoroutine(RoyalKnightsOutSdbool.coolDown(0.02f));
		}
	}

	void Play_WizardsOutSd()
	{
		if (!WizardsOutSdbool.state)
		{
			// Indexes 0 directly, giving the same clip as a (0, 1) range.
			NGUITools.PlaySound(Audiolib.WizardsOutSd[0]);
			StartCoroutine(WizardsOutSdbool.coolDown(0.02f));
		}
	}

	void Play_RoyalGuardsOutSd()
	{
		if (!RoyalGuardsOutSdbool.state)
		{
			NGUITools.PlaySound(Audiolib.RoyalGuardsOutSd[Random.Range(0, 1)]);
			StartCoroutine(RoyalGuardsOutSdbool.coolDown(0.02f));
		}
	}

	/// <summary>
	/// For flag 0, one of clips 0 and 1 is picked at random; for any other value, for example 1 or
	/// 5, clip 2 plays instead.
	/// </summary>
	void Play_PeasantsHit(int flag = 0)
	{
		if (!PeasantsHitbool.state)
		{
			if (flag == 0)
			{
				NGUITools.PlaySound(Audiolib.PeasantsHitSd[Random.Range(0, 2)]);
			}
			else
			{
				NGUITools.PlaySound(Audiolib.PeasantsHitSd[2]);
			}
			// The longest hit cooldown in the class, at 0.08 seconds.
			StartCoroutine(PeasantsHitbool.coolDown(0.08f));
		}

	}

	void Play_SwordsmenHit(int flag = 0)
	{
		if (!SwordsmenHitbool.state)
		{
			// The second argument to NGUITools.PlaySound is the volume, so this clip plays at 0.6.
			NGUITools.PlaySound(Audiolib.SwordsmenHitSd[Random.Range(0, 5)], 0.6f);
			// With a 0.01 second cooldown, this gate blocks little beyond repeats in the same
			// frame, even though it is shared by eight Chacter values.
			StartCoroutine(SwordsmenHitbool.coolDown(0.01f));
		}

	}
	
	void Play_ArchersHit(int flag = 0)
	{
		if (!ArchersHitbool.state)
		{
			NGUITools.PlaySound(Audiolib.ArchersHitSd[Random.Range(0, 2)]);
			StartCoroutine(ArchersHitbool.coolDown(0.02f));			
		}
	}

	void Play_ArmouredSwordsmenHit(int flag = 0)
	{
		if (!ArmouredSwordsmenHitbool.state)
		{
			NGUITools.PlaySound(Audiolib.ArmouredSwordsmenHitSd[Random.Range(0, 2)], 0.6f);
			StartCoroutine(ArmouredSwordsmenHitbool.coolDown(0.02f));
		}

	}

	void Play_RoyalKnightsHit(int flag = 0)
	{
		if (!RoyalKnightsHitbool.state)
		{
			// Plays at half volume; this method serves both RoyalKnights and RoyalGuards.
			NGUITools.PlaySound(Audiolib.RoyalKnightsHitSd[Random.Range(0, 3)], 0.5f);
			StartCoroutine(RoyalKnightsHitbool.coolDown(0.02f));
		}

	}

	void Play_WizardsHit(int flag = 0)
	{
		if (!WizardsHitbool.state)
		{
			NGUITools.PlaySound(Audiolib.WizardsHitSd[Random.Range(0, 1)]);
			StartCoroutine(WizardsHitbool.coolDown(0.02f));
		}

	}

	
	void Play_EN2Hit(int flag = 0)
	{
		if (!EN2Hitbool.state)
		{
			NGUITools.PlaySound(Audiolib.EN2HitSd[Random.Range(0, 2)], 0.6f);
			StartCoroutine(EN2Hitbool.coolDown(0.03f));
		}

	}

	/// <summary>
	/// Plays from ENC1HitSd but is gated by EN3Hitbool, which no other method uses.
	/// </summary>
	void Play_ENC1Hit(int flag = 0)
	{
		if (!EN3Hitbool.state)
		{
			NGUITools.PlaySound(Audiolib.ENC1HitSd[Random.Range(0, 2)], 0.6f);
			StartCoroutine(EN3Hitbool.coolDown(0.03f));
		}

	}

	void Play_EN4Hit(int flag = 0)
	{
		if (!EN4Hitbool.state)
		{
			NGUITools.PlaySound(Audiolib.EN4HitSd[Random.Range(0, 2)], 0.6f);
			StartCoroutine(EN4Hitbool.coolDown(0.03f));
		}

	}

	/// <summary>
	/// Only flag == 1 selects clip 1; flag 0, 2 or any other value plays clip 0.
	/// </summary>
	void Play_ENDHit(int flag = 0)
	{
		if (!ENDHitbool.state)
		{
			if (flag == 1)
			{
				NGUITools.PlaySound(Audiolib.ENDHitSd[1], 0.6f);
			}
			else
			{
				NGUITools.PlaySound(Audiolib.ENDHitSd[0], 0.6f);
			}
			StartCoroutine(ENDHitbool.coolDown(0.03f));
		}

	}

	/// <summary>
	/// flag == 1 plays the fixed clip at index 2; every other value picks index 0 or 1 at random.
	/// </summary>
	void Play_ENFHit(int flag = 0)
	{
		if (!ENFHitbool.state)
		{
			if (flag == 1)
			{
				NGUITools.PlaySound(Audiolib.ENFHitSd[2], 0.6f);
			}
			else
			{
				NGUITools.PlaySound(Audiolib.ENFHitSd[Random.Range(0, 2)], 0.6f);
			}
			StartCoroutine(ENFHitbool.coolDown(0.03f));
		}

	}

	void Play_ENHHit(int flag = 0)
	{
		if (!ENHHitbool.state)
		{
			NGUITools.PlaySound(Audiolib.ENHHitSd[Random.Range(0, 2)]);
			StartCoroutine(ENHHitbool.coolDown(0.03f));
		}

	}

	void Play_ENKHit(int flag = 0)
	{
		if (!ENKHitbool.state)
		{
			NGUITools.PlaySound(Audiolib.ENKHitSd[0]);
			StartCoroutine(ENKHitbool.coolDown(0.03f));
		}

	}



	void Play_PeasantsBeHit()
	{
		if (!PeasantsBeHitbool.state)
		{
			NGUITools.PlaySound(Audiolib.PeasantsbeHitSd[Random.Range(0, 2)]);
			StartCoroutine(PeasantsBeHitbool.coolDown(0.05f));
		}

	}

	void Play_SwordsmenBeHit()
	{
		if (!SwordsmenBeHitbool.state)
		{
			NGUITools.PlaySound(Audiolib.SwordsmenbeHitSd[Random.Range(0, 4)]);
			StartCoroutine(SwordsmenBeHitbool.coolDown(0.05f));
		}

	}
	
	void Play_ArchersBeHit()
	{
		if (!ArchersBeHitbool.state)
		{
			NGUITools.PlaySound(Audiolib.ArchersbeHitSd[Random.Range(0, 3)]);
			StartCoroutine(ArchersBeHitbool.coolDown(0.02f));
		}

	}

	void Play_EagleWarriorBeHit()
	{
		if (!EagleWarriorBeHitbool.state)
		{
			NGUITools.PlaySound(Audiolib.EagleWarriorbeHitSd[Random.Range(0, 3)]);
			StartCoroutine(EagleWarriorBeHitbool.coolDown(0.02f));
		}

	}

	void Play_ArmouredSwordsmenBeHit()
	{
		if (!ArmouredSwordsmenBeHitbool.state)
		{
			NGUITools.PlaySound(Audiolib.ArmouredSwordsmenbeHitSd[Random.Range(0, 1)]);
			StartCoroutine(ArmouredSwordsmenBeHitbool.coolDown(0.02f));
		}

	}

	void Play_WarlockBeHit()
	{
		if (!WarlockBeHitbool.state)
		{
			NGUITools.PlaySound(Audiolib.WarlockbeHitSd[Random.Range(0, 1)]);
			StartCoroutine(WarlockBeHitbool.coolDown(0.02f));
		}

	}

	void Play_FeudalKnightsBeHit()
	{
		if (!FeudalKnightsBeHitbool.state)
		{
			NGUITools.PlaySound(Audiolib.FeudalKnightsbeHitSd[Random.Range(0, 1)]);
			StartCoroutine(FeudalKnightsBeHitbool.coolDown(0.02f));
		}

	}

	void Play_RoyalKnightsBeHit()
	{
		if (!RoyalKnightsBeHitbool.state)
		{
			NGUITools.PlaySound(Audiolib.RoyalKnightsbeHitSd[Random.Range(0, 1)]);
			StartCoroutine(RoyalKnightsBeHitbool.coolDown(0.02f));
		}

	}

	void Play_WizardsBeHit()
	{
		if (!WizardsBeHitbool.state)
		{
			NGUITools.PlaySound(Audiolib.WizardsbeHitSd[Random.Range(0, 1)]);
			StartCoroutine(WizardsBeHitbool.coolDown(0.02f));
		}

	}

	void Play_RoyalGuardsBeHit()
	{
		if (!RoyalGuardsBeHitbool.state)
		{
			NGUITools.PlaySound(Audiolib.RoyalGuardsbeHitSd[Random.Range(0, 1)]);
			StartCoroutine(RoyalGuardsBeHitbool.coolDown(0.02f));
		}

	}

	void Play_PeasantsDeath()
	{
		if (!Peasantsdeathbool.state)
		{
			NGUITools.PlaySound(Audiolib.PeasantsDeathSd[Random.Range(0, 3)]);
			StartCoroutine(Peasantsdeathbool.coolDown(0.05f));
		}

	}

	void Play_SwordsmenDeath()
	{
		if (!Swordsmendeathbool.state)
		{
			NGUITools.PlaySound(Audiolib.SwordsmenDeathSd[Random.Range(0, 4)]);
			StartCoroutine(Swordsmendeathbool.coolDown(0.05f));
		}

	}
	
	void Play_ArchersDeath()
	{
		if (!Archersdeathbool.state)
		{
			NGUITools.PlaySound(Audiolib.ArchersDeathSd[Random.Range(0, 3)]);
			StartCoroutine(Archersdeathbool.coolDown(0.02f));
		}

	}

	void Play_EagleWarriorDeath()
	{
		if (!EagleWarriordeathbool.state)
		{
			NGUITools.PlaySound(Audiolib.EagleWarriorDeathSd[Random.Range(0, 3)]);
			StartCoroutine(EagleWarriordeathbool.coolDown(0.02f));
		}

	}

	void Play_ArmouredSwordsmenDeath()
	{
		if (!ArmouredSwordsmendeathbool.state)
		{
			NGUITools.PlaySound(Audiolib.ArmouredSwordsmenDeathSd[Random.Range(0, 1)]);
			StartCoroutine(ArmouredSwordsmendeathbool.coolDown(0.02f));
		}

	}

	void Play_WarlockDeath()
	{
		if (!Warlockdeathbool.state)
		{
			NGUITools.PlaySound(Audiolib.WarlockDeathSd[Random.Range(0, 1)]);
			StartCoroutine(Warlockdeathbool.coolDown(0.02f));
		}

	}

	void Play_FeudalKnightsDeath()
	{
		if (!FeudalKnightsdeathbool.state)
		{
			NGUITools.PlaySound(Audiolib.FeudalKnightsDeathSd[Random.Range(0, 1)]);
			StartCoroutine(FeudalKnightsdeathbool.coolDown(0.02f));
		}

	}

	void Play_RoyalKnightsDeath()
	{
		if (!RoyalKnightsdeathbool.state)
		{
			NGUITools.PlaySound(Audiolib.RoyalKnightsDeathSd[Random.Range(0, 2)]);
			StartCoroutine(RoyalKnightsdeathbool.coolDown(0.02f));
		}

	}

	void Play_WizardsDeath()
	{
		if (!Wizardsdeathbool.state)
		{
			NGUITools.PlaySound(Audiolib.WizardsDeathSd[Random.Range(0, 2)]);
			StartCoroutine(Wizardsdeathbool.coolDown(0.02f));
		}

	}

	void Play_RoyalGuardsDeath()
	{
		if (!RoyalGuardsdeathbool.state)
		{
			NGUITools.PlaySound(Audiolib.RoyalGuardsDeathSd[Random.Range(0, 1)]);
			StartCoroutine(RoyalGuardsdeathbool.coolDown(0.02f));
		}

	}

	void Play_ENAHit(int flag = 0)
	{
		if (!ENAHitbool.state)
		{
			NGUITools.PlaySound(Audiolib.ENAHitSd[Random.Range(0, 2)]);
			StartCoroutine(ENAHitbool.coolDown(0.02f));
		}

	}

	void Play_ENEHit(int flag = 0)
	{
		if (!ENEHitbool.state)
		{
			NGUITools.PlaySound(Audiolib.ENEHitSd[0]);
			StartCoroutine(ENEHitbool.coolDown(0.02f));
		}

	}

	void Play_ENJHit(int flag = 0)
	{
		if (!ENJHitbool.state)
		{
			NGUITools.PlaySound(Audiolib.ENJHitSd[Random.Range(0, 3)]);
			StartCoroutine(ENJHitbool.coolDown(0.02f));
		}

	}

	void Play_ENLHit(int flag = 0)
	{
		if (!ENLHitbool.state)
		{
			NGUITools.PlaySound(Audiolib.ENLHitSd[0]);
			StartCoroutine(ENLHitbool.coolDown(0.02f));
		}

	}

	/// <summary>
	/// Has no cooldown gate, so every call plays. flag 0 plays clip 3, and any non-zero flag plays
	/// clip 4.
	/// </summary>
	void Play_ENBoss2Hit(int flag = 0)
	{
		if (flag == 0)
		{
			NGUITools.PlaySound(Audiolib.ENboss2Sd[3]);
		}
		else
		{
			NGUITools.PlaySound(Audiolib.ENboss2Sd[4]);
		}
		
	}



	void Play_EN1BeHit()
	{
		if (!EN1BeHitbool.state)
		{
			NGUITools.PlaySound(Audiolib.EN1beHitSd[Random.Range(0, 4)]);
			StartCoroutine(EN1BeHitbool.coolDown(0.03f));
		}

	}

	void Play_ENDBeHit()
	{
		if (!ENDBeHitbool.state)
		{
			NGUITools.PlaySound(Audiolib.ENDbeHitSd[0]);
			StartCoroutine(ENDBeHitbool.coolDown(0.02f));
		}

	}

	void Play_ENEBeHit()
	{
		if (!ENEBeHitbool.state)
		{
			NGUITools.PlaySound(Audiolib.ENEbeHitSd[0]);
			StartCoroutine(ENEBeHitbool.coolDown(0.02f));
		}

	}

	void Play_ENFBeHit()
	{
		if (!ENFBeHitbool.state)
		{
			NGUITools.PlaySound(Audiolib.ENFbeHitSd[0]);
			StartCoroutine(ENFBeHitbool.coolDown(0.02f));
		}

	}

	void Play_ENGBeHit()
	{
		if (!ENGBeHitbool.state)
		{
			NGUITools.PlaySound(Audiolib.ENGbeHitSd[0]);
			StartCoroutine(ENGBeHitbool.coolDown(0.02f));
		}

	}

	void Play_ENIBeHit()
	{
		if (!ENIBeHitbool.state)
		{
			NGUITools.PlaySound(Audiolib.ENIbeHitSd[0]);
			StartCoroutine(ENIBeHitbool.coolDown(0.02f));
		}

	}

	void Play_ENJBeHit()
	{
		if (!ENJBeHitbool.state)
		{
			NGUITools.PlaySound(Audiolib.ENJbeHitSd[0]);
			StartCoroutine(ENJBeHitbool.coolDown(0.02f));
		}

	}


	void Play_EN1Death()
	{
		if (!EN1deathbool.state)
		{
			NGUITools.PlaySound(Audiolib.EN1DeathSd[Random.Range(0, 4)]);
			StartCoroutine(EN1deathbool.coolDown(0.02f));
		}

	}

	void Play_EN3Death()
	{
		if (!EN3deathbool.state)
		{
			NGUITools.PlaySound(Audiolib.EN3DeathSd[Random.Range(0, 2)]);
			StartCoroutine(EN3deathbool.coolDown(0.03f));
		}

	}

	void Play_ENDDeath()
	{
		if (!ENDdeathbool.state)
		{
			NGUITools.PlaySound(Audiolib.ENDDeathSd[Random.Range(0, 2)]);
			StartCoroutine(ENDdeathbool.coolDown(0.03f));
		}

	}

	void Play_ENEDeath()
	{
		if (!ENEdeathbool.state)
		{
			NGUITools.PlaySound(Audiolib.ENEDeathSd[Random.Range(0, 2)]);
			StartCoroutine(ENEdeathbool.coolDown(0.03f));
		}

	}

	void Play_ENFDeath()
	{
		if (!ENFdeathbool.state)
		{
			NGUITools.PlaySound(Audiolib.ENFDeathSd[Random.Range(0, 2)]);
			StartCoroutine(ENFdeathbool.coolDown(0.03f));
		}

	}

	void Play_ENGDeath()
	{
		if (!ENGdeathbool.state)
		{
			NGUITools.PlaySound(Audiolib.ENGDeathSd[0]);
			StartCoroutine(ENGdeathbool.coolDown(0.03f));
		}

	}

	void Play_ENHDeath()
	{
		if (!ENHdeathbool.state)
		{
			NGUITools.PlaySound(Audiolib.ENHDeathSd[0]);
			StartCoroutine(ENHdeathbool.coolDown(0.03f));
		}

	}

	void Play_ENIDeath()
	{
		if (!ENIdeathbool.state)
		{
			NGUITools.PlaySound(Audiolib.ENIDeathSd[Random.Range(0, 2)]);
			StartCoroutine(ENIdeathbool.coolDown(0.03f));
		}

	}

	void Play_ENJDeath()
	{
		if (!ENJdeathbool.state)
		{
			NGUITools.PlaySound(Audiolib.ENJDeathSd[0]);
			StartCoroutine(ENJdeathbool.coolDown(0.03f));
		}

	}

	void Play_ENKDeath()
	{
		if (!ENKdeathbool.state)
		{
			NGUITools.PlaySound(Audiolib.ENKDeathSd[0]);
			StartCoroutine(ENKdeathbool.coolDown(0.03f));
		}

	}

	void Play_ENLDeath()
	{
		if (!ENLdeathbool.state)
		{
			NGUITools.PlaySound(Audiolib.ENLDeathSd[0]);
			StartCoroutine(ENLdeathbool.coolDown(0.03f));
		}

	}

	/// <summary>
	/// Maps a unit type to its spawn sound. Only the twelve player unit types listed have a case,
	/// so enemy and boss values fall to default and play nothing.
	/// </summary>
	public void playOutSounds(Chacter chacter, int flag = 0)
	{
		switch (chacter)
		{
		 case Chacter.Peasants:
			Play_PeasantsOutSound();
			break;
		case Chacter.Swordsmen:
			Play_SwordsmenOutSd();
			break;			
		case Chacter.Pikemen:
			Play_PikemenOutSd();
			break;			
		case Chacter.SergeantSwordsmen:
			Play_SergeantSwordsmenOutSd();
			break;
		case Chacter.Archers:
			Play_ArchersOutSd();
			break;
		case Chacter.EagleWarrior:
			Play_EagleWarriorOutSd();
			break;			
		case Chacter.ArmouredSwordsmen:
			Play_ArmouredSwordsmenOutSd();
			break;	
		case Chacter.Warlock:
			Play_WarlockOutSd();
			break;		
		case Chacter.FeudalKnights:
			Play_FeudalKnightsOutSd();
			break;			
		case Chacter.RoyalKnights:
			Play_RoyalKnightsOutSd();
			break;			
		case Chacter.Wizards:
			Play_WizardsOutSd();
			break;			
		case Chacter.RoyalGuards:
			Play_RoyalGuardsOutSd();
			break;	
		default:
			break;
		}
 		
 	}

 	/// <summary>
 	/// Maps the attacking unit to its hit sound and forwards flag to the methods that vary their
 	/// clip by it (Peasants, END, ENF and ENboss2).
 	/// </summary>
 	public void playHitSounds(Chacter chacter, int flag = 0)
 	{
		switch (chacter)
		{
		 case Chacter.Peasants:
			Play_PeasantsHit(flag);
			break;
		// ENA1, ENB, ENB1 and ENI share the swordsman hit clips and gate with the player melee
		// units grouped here.
		case Chacter.ENA1:
		case Chacter.Swordsmen:			
		case Chacter.Pikemen:			
		case Chacter.SergeantSwordsmen:
		case Chacter.EagleWarrior:
		case Chacter.ENB:
		case Chacter.ENB1:
		case Chacter.ENI:
			Play_SwordsmenHit(flag);
			break;
		case Chacter.Archers:
			Play_ArchersHit(flag);
			break;			
		case Chacter.ArmouredSwordsmen:			
		case Chacter.FeudalKnights:
			Play_ArmouredSwordsmenHit(flag);
			break;	
		case Chacter.RoyalKnights:			
		case Chacter.RoyalGuards:
			Play_RoyalKnightsHit(flag);
			break;			
		case Chacter.Wizards:
			// Always passes 0, so a flag given for Wizards has no effect.
			Play_WizardsHit(0);
			break;	
		case Chacter.ENA:
			Play_ENAHit(flag);
			break;			
		case Chacter.ENC:
		// ENboss1 uses the EN2 hit clips and gate.
		case Chacter.ENboss1:			
			Play_EN2Hit(flag);
			break;
		case Chacter.ENC1:
			Play_ENC1Hit(flag);
			break;
		case Chacter.ENE:
			Play_ENEHit(flag);
			break;
		case Chacter.ENF:
			Play_ENFHit(flag);
			break;
		case Chacter.END:			
			Play_ENDHit(flag);
			break;
		case Chacter.ENH:
			Play_ENHHit(flag);
			break;
		case Chacter.ENJ:
			Play_ENJHit(flag);
			break;
		// ENboss5 shares the ENK hit clip and gate.
		case Chacter.ENboss5:			
		case Chacter.ENK:
			Play_ENKHit(flag);
			break;
		case Chacter.ENL:
			Play_ENLHit(flag);
			break;
		case Chacter.ENboss2:
			Play_ENBoss2Hit(flag);
			break;			
		default:
			break;
		}

 	}

 	/// <summary>
 	/// Maps the unit that was hit to its damage sound. Player units with equal clips share a
 	/// method, and therefore a cooldown, in the same way as in playHitSounds.
 	/// </summary>
 	public void playBehitSounds(Chacter chacter, int flag = 0)
 	{
		switch (chacter)
		{
		 case Chacter.Peasants:
			Play_PeasantsBeHit();
			break;
		case Chacter.Swordsmen:			
		case Chacter.Pikemen:
		case Chacter.SergeantSwordsmen:
			Play_SwordsmenBeHit();
			break;
		case Chacter.Archers:
			Play_ArchersBeHit();
			break;			
		case Chacter.EagleWarrior:
			Play_EagleWarriorBeHit();
			break;			
		case Chacter.ArmouredSwordsmen:
			Play_ArmouredSwordsmenBeHit();
			break;	
		case Chacter.Warlock:
			Play_WarlockBeHit();
			break;		
		case Chacter.FeudalKnights:
			Play_FeudalKnightsBeHit();
			break;			
		case Chacter.RoyalKnights:
			Play_RoyalKnightsBeHit();
			break;			
		case Chacter.Wizards:
			Play_WizardsBeHit();
			break;			
		case Chacter.RoyalGuards:
			Play_RoyalGuardsBeHit();
			break;			
		// Seven enemy types share the ENE damage clip and one gate, so their sounds cannot overlap
		// within 0.02 seconds.
		case Chacter.ENA:
		case Chacter.ENA1:			
		case Chacter.ENC:
		case Chacter.ENC1:					
		case Chacter.ENB:
		case Chacter.ENB1:				
		case Chacter.ENE:
			Play_ENEBeHit();
			break;
		case Chacter.ENF:
			Play_ENFBeHit();
			break;
		case Chacter.END:
		// ENL reuses the END damage clip and gate.
		case Chacter.ENL:
			Play_ENDBeHit();
			break;
		case Chacter.ENG:
			Play_ENGBeHit();
			break;
		case Chacter.ENI:
			Play_ENIBeHit();
			break;
		case Chacter.ENJ:
			Play_ENJBeHit();
			break;
		// Plays clip 2 directly, with no gate and no cooldown.
		case Chacter.ENboss4:
			NGUITools.PlaySound(Audiolib.ENboss4Sd[2]);
			break;
		default:
			break;
		}
 	}

 	/// <summary>
 	/// Maps the dying unit to its death sound. Boss cases index fixed clips without a gate, so each
 	/// call plays.
 	/// </summary>
 	public void playDeathSounds(Chacter chacter, int flag = 0)
 	{
		switch (chacter)
		{
		 case Chacter.Peasants:
			Play_PeasantsDeath();
			break;
		case Chacter.Swordsmen:			
		case Chacter.Pikemen:
		case Chacter.SergeantSwordsmen:
			Play_SwordsmenDeath();
			break;
		case Chacter.Archers:
			Play_ArchersDeath();
			break;
		case Chacter.EagleWarrior:
			Play_EagleWarriorDeath();
			break;
		case Chacter.ArmouredSwordsmen:
			Play_ArmouredSwordsmenDeath();
			break;	
		case Chacter.Warlock:
			Play_WarlockDeath();
			break;		
		case Chacter.FeudalKnights:
			Play_FeudalKnightsDeath();
			break;
		case Chacter.RoyalKnights:
			Play_RoyalKnightsDeath();
			break;			
		case Chacter.Wizards:
			Play_WizardsDeath();
			break;			
		case Chacter.RoyalGuards:
			Play_RoyalGuardsDeath();
			break;
		// ENA, ENA1, ENB and ENB1 share the EN1 death clips, picking one of four at random.
		case Chacter.ENA:		
		case Chacter.ENA1:			
		case Chacter.ENB:					
		case Chacter.ENB1:
			Play_EN1Death();
			break;			
		case Chacter.ENC:
		// ENC, ENC1 and ENE share the ENE death clips and gate; EN3DeathSd is used only by
		// Play_EN3Death, which no case here calls.
		case Chacter.ENC1:
		case Chacter.ENE:
			Play_ENEDeath();
			break;
		case Chacter.ENF:
			Play_ENFDeath();
			break;
		case Chacter.END:			
			Play_ENDDeath();
			break;
		case Chacter.ENG:
			Play_ENGDeath();
			break;
		case Chacter.ENH:
			Play_ENHDeath();
			break;
		case Chacter.ENI:
			Play_ENIDeath();
			break;
		case Chacter.ENJ:
			Play_ENJDeath();
			break;
		case Chacter.ENK:
			Play_ENKDeath();
			break;
		case Chacter.ENL:
			Play_ENLDeath();
			break;	
		// The boss death clips use fixed indices, which are higher than the boss hit indices used
		// above.
		case Chacter.ENboss1:
			NGUITools.PlaySound(Audiolib.ENboss1Sd[3]);
			break;
		case Chacter.ENboss2:
			NGUITools.PlaySound(Audiolib.ENboss2Sd[5]);
			break;
		case Chacter.ENboss3:
			NGUITools.PlaySound(Audiolib.ENboss3Sd[2]);
			break;
		case Chacter.ENboss4:
			NGUITools.PlaySound(Audiolib.ENboss4Sd[3]);
			break;
			case Chacter.ENboss5:
							NGUITools.PlaySound(Audiolib.ENboss5Sd[1]);
							break;
			case Chacter.ENboss6:
							NGUITools.PlaySound(Audiolib.ENboss6Sd[3]);
							break;			
		default:
			break;
		}

 	}
	// Update is called once per frame
	void Update ()
	{
		// On Android the back button reports KeyCode.Escape, so this check fires for it as well as
		// for a keyboard Escape key.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Shows a native alert whose title and message come from the localization keys
			// "endgame" and "areyousureQuit", with OK and NO buttons. The alert opens on every
			// press, and this method does nothing further itself.
			EtceteraAndroid.showAlert(Localization.Get("endgame"), Localization.Get("areyousureQuit"), "OK", "NO");
		}
	}
}
