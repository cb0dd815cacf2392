using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The game's state. The saved game is loaded through ES2 the first time anything here is read; a
/// new game starts at stage 1 with 5 lives, music, sound and ads on.
/// </summary>
public static class Global {
	public static int LevelNow = 1;
	public static int LevelUnlock = 1;
	public static bool isUI = false;
	public static bool MusicEff = true;
	public static bool SoundEff = true;
	public static bool isShowBan = true;
	public static bool teach10 = false;
	public static bool Cansuggestion = true;
	// Nothing in the tree records play or tells a weak device, so both stay false.
	public static bool isRec = false;
	public static bool isLowDevice = false;
	// Salts the moves signature: one id per run is enough, both sides read it in the same run.
	public static string UUID = System.Guid.NewGuid().ToString("N");

	public static Camera PazzleCam;
	public static Vector3 panPos = Vector3.zero;

	public static AudioClip ADO_Click = Resources.Load<AudioClip>("Sounds/Click");
	public static AudioClip ADO_menuCancel = Resources.Load<AudioClip>("Sounds/menuCancel");
	public static AudioClip ADO_menuERR = Resources.Load<AudioClip>("Sounds/menuERR");
	public static AudioClip ADO_menuMagic = Resources.Load<AudioClip>("Sounds/menuMagic");
	public static AudioClip ADO_MagicPenIn = Resources.Load<AudioClip>("Sounds/MagicPenIn");
	public static AudioClip ADO_MagicPenOut = Resources.Load<AudioClip>("Sounds/MagicPenOut");
	public static AudioClip ADO_LevelUp = Resources.Load<AudioClip>("Sounds/LevelUp");
	public static AudioClip ADO_BuyItemOK = Resources.Load<AudioClip>("Sounds/BuyItemOK");

	// Set by EEF.
	public static GameObject boom;
	public static GameObject wizardsBallEff;
	public static GameObject bloodsmall;
	public static GameObject addBloodEff;
	public static GameObject wizardslightEff;
	public static GameObject ENHeff;
	public static GameObject baojiBoom;
	public static GameObject egateWallBehit;

	public static Dictionary<string,GameObject> No = new Dictionary<string,GameObject>();
	public static Dictionary<string,string> CharactersSlot = new Dictionary<string,string>();
	public static Dictionary<string,string> stars = new Dictionary<string,string>();
	public static Dictionary<string,float> canfill = new Dictionary<string,float>();
	public static Dictionary<string,int> maxChacter = new Dictionary<string,int>();
	public static Dictionary<Chacter,Color> ChacterColor = new Dictionary<Chacter,Color>();
	// Stage 1 is played before any army is chosen: it fights with the units a new game starts with.
	public static List<string> ChoosenArmy = new List<string>{ "Peasants", "Swordsmen", "Pikemen" };

	static Dictionary<ItemsEnum,int> ItemsCount = new Dictionary<ItemsEnum,int>();

	static Global(){
		// The value tables are filled once, before any is read.
		AttackValues.init();
		DefenseValues.init();
		HPValues.init();
		SpeedValues.init();
		gailvValues.init();
		ItemsValues.init();
		CRIValues.init();
		// The tree names stages up to 41 (the last unlock); 50 is the plainest round number past it.
		// canfill 20: stage 1's three starting units (odds 33+30+20 at level 0) reach the 80 the bar
		// then asks. maxChacter 7 is ChooseSlotContainer's own default.
		for(int i = 1; i <= 50; i++){
			canfill["Stage" + i] = 20f;
			maxChacter["Stage" + i] = 7;
			stars["star" + i] = "0";
			stars["maxnum" + i] = "0";
		}
		// The tree names no colours: each gem's kind gets one of six plain ones in Chacter order.
		Color[] colors = { Color.red, Color.green, new Color(0f,0f,1f,1f), Color.yellow, new Color(1f,0f,1f,1f), new Color(0f,1f,1f,1f) };
		int n = 0;
		foreach(Chacter c in System.Enum.GetValues(typeof(Chacter))){
			ChacterColor[c] = Color.white;
			if(c == Chacter.Coins || ((int)c >= 0 && c <= Chacter.Camp)){
				CharactersSlot[c.ToString()] = unlockStage(c) == -1 ? "0,0,0,0,0,0" : "-1,-1,-1,-1,-1,-1";
				if(c != Chacter.Camp){
					ChacterColor[c] = colors[n % colors.Length];
					n++;
				}
			}
		}
		CharactersSlot["Items"] = "-1,-1,-1,-1,-1";
		// A new game's coins and items: none, the plainest start.
		ItemsCount[ItemsEnum.bsc] = 0;
		ItemsCount[ItemsEnum.Life] = 5;

		string s = IndexGreatUUID.jiamistr;
		MusicEff = load("Global.png?tag=MusicEff" + s, MusicEff);
		SoundEff = load("Global.png?tag=SoundEff" + s, SoundEff);
		isShowBan = load("Global.png?tag=isShowBan" + s, isShowBan);
		ChoosenArmy = load("Global.png?tag=ChoosenArmy" + s, ChoosenArmy);
		CharactersSlot = load("Global.png?tag=CharactersSlot" + s, CharactersSlot);
		stars = load("Global.png?tag=stars" + s, stars);
		LevelUnlock = load("Global.png?tag=LevelUnlock" + s, LevelUnlock);
		// A loaded game goes on from the newest stage.
		LevelNow = LevelUnlock;
		teach10 = load("usesig10", teach10);
		panPos = load("encsig", panPos);
		ItemsEnum[] counted = { ItemsEnum.bsc, ItemsEnum.Life, ItemsEnum.ItemsGodsFinger, ItemsEnum.ItemsBugle, ItemsEnum.ItemsHeartOfAngel, ItemsEnum.ItemsSpartansouls, ItemsEnum.ItemsBoulder };
		foreach(ItemsEnum it in counted){
			int v;
			ItemsCount.TryGetValue(it, out v);
			ItemsCount[it] = load("Global.png?tag=" + it + s, v);
		}
	}

	static T load<T>(string id,T v){
		return ES2.Exists(id) ? ES2.Load<T>(id) : v;
	}

	/// <summary>
	/// The camera of the battle scene, which the tutorials there click through.
	/// </summary>
	public static Camera gamecam {
		get { return BattleManager.battleCam; }
	}

	/// <summary>
	/// True unless the language is Chinese, the one the title treats apart.
	/// </summary>
	public static bool isEN {
		get { return Localization.language != SystemLanguage.Chinese.ToString(); }
	}

	/// <summary>
	/// Score per coin gem: the Coins level's value in AttackValues.
	/// </summary>
	public static int Coinsper {
		get { return (int)AttackValues.getData(Chacter.Coins, int.Parse(CharactersSlot[Chacter.Coins.ToString()].Split(',')[0])).x; }
	}

	/// <summary>
	/// The stage that unlocks the unit, as loadingSense unlocks them; -1 for a unit no stage names.
	/// </summary>
	static int unlockStage(Chacter c){
		switch(c){
		case Chacter.Archers:
			return 2;
		case Chacter.SergeantSwordsmen:
			return 6;
		case Chacter.EagleWarrior:
			return 10;
		case Chacter.Warlock:
			return 13;
		case Chacter.ArmouredSwordsmen:
			return 20;
		case Chacter.FeudalKnights:
			return 26;
		case Chacter.RoyalGuards:
			return 31;
		case Chacter.Wizards:
			return 36;
		case Chacter.RoyalKnights:
			return 41;
		}
		return -1;
	}

	/// <summary>
	/// -1 when the unit is unlocked, else the stage that unlocks it.
	/// </summary>
	public static int checkUnlock(Chacter c){
		string slot;
		if(CharactersSlot.TryGetValue(c.ToString(), out slot) && slot.Split(',')[0] == "-1"){
			return unlockStage(c);
		}
		return -1;
	}

	/// <summary>
	/// The item's level from CharactersSlot["Items"], in the order UnlockItemsTit writes it; -1 is locked.
	/// </summary>
	public static int getItemsNowLv(ItemsEnum item){
		int i;
		switch(item){
		case ItemsEnum.ItemsGodsFinger:
			i = 0;
			break;
		case ItemsEnum.ItemsBugle:
			i = 1;
			break;
		case ItemsEnum.ItemsHeartOfAngel:
			i = 2;
			break;
		case ItemsEnum.ItemsSpartansouls:
			i = 3;
			break;
		case ItemsEnum.ItemsBoulder:
			i = 4;
			break;
		default:
			return -1;
		}
		return int.Parse(CharactersSlot["Items"].Split(',')[i]);
	}

	/// <summary>
	/// How many the player has: coins (bsc), lives (Life) or an item.
	/// </summary>
	public static string GetItems10(ItemsEnum item){
		int v;
		ItemsCount.TryGetValue(item, out v);
		return v.ToString();
	}

	/// <summary>
	/// Adds delta (which may be negative) and saves the count at once.
	/// </summary>
	public static void AddItemsCount(ItemsEnum item,int delta){
		int v;
		ItemsCount.TryGetValue(item, out v);
		v += delta;
		ItemsCount[item] = v;
		ES2.Save<int>(v, "Global.png?tag=" + item + IndexGreatUUID.jiamistr);
	}

	/// <summary>
	/// The MD5 of value followed by salt, as lower-case hex.
	/// </summary>
	public static string Items_getMd5(string value,string salt){
		byte[] hash = System.Security.Cryptography.MD5.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes(value + salt));
		return System.BitConverter.ToString(hash).Replace("-", string.Empty).ToLower();
	}

	public static void ShowBanner(){
		if(maps.ad != null && isShowBan){
			maps.ad.Show();
		}
	}

	public static void CloseBanner(){
		if(maps.ad != null){
			maps.ad.Hide();
		}
	}

	// A popup covers the scene: the scene counts as behind UI (maps hides its canvas) until it goes.
	// OptUI and the Upgrade popups clear isUI on closing but never set it, so this sets it.
	public static void blurBg(){
		isUI = true;
	}

	public static void blurBgCancen(){
		isUI = false;
	}
}
