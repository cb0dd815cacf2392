/*
 * Runs in the intermediate scene: it frees unused assets, checks whether the current unlock level
 * grants a new army unit or item, and either loads loading.nextSense at once or shows an unlock
 * panel. It also stops any track other than the map music, resetting volume to full, and shows a
 * random tip.
 */
using UnityEngine;
using System.Collections;

public class loadingSense : MonoBehaviour {
	public UILabel ttxt;
	Chacter tepchacer;
	ItemsEnum tepitem;
	AudioSource _AudioSource;
	
	void Start () {
		Global.CloseBanner();
		Resources.UnloadUnusedAssets ();
		System.GC.Collect ();
		tepchacer = CheckUnlockArmy();
		tepitem = CheckUnlockItem();
		if(tepchacer == Chacter.None && tepitem == ItemsEnum.ItemsNone){
			Application.LoadLevel(loading.nextSense);
		}else{
			StartCoroutine("unlocldo");
		}
		
		_AudioSource = GameObject.Find("AudioSource").GetComponent<AudioSource>();
		if (Global.MusicEff && _AudioSource.clip != _AudioSource.GetComponent<AudioSourceScript>().map_music) {
			_AudioSource.Stop();
			_AudioSource.volume = 1f;
		}
		
		// Random.Range with int arguments excludes the upper bound, so the key is tip1 through
		// tip8.
		ttxt.text = Localization.Get("tip"+Random.Range(1,9));
	}
	
	IEnumerator unlocldo() {
		// Waits 0.1 s before spawning the panel; an army unlock is shown in preference to an item
		// unlock when both apply.
		yield return new WaitForSeconds (0.1f);
		if(tepchacer!=Chacter.None){
			GameObject op = (GameObject)Instantiate(Resources.Load("UI/UnlockArmyTit"));
			UnlockArmyTit unlocktit = op.GetComponent<UnlockArmyTit>();
			unlocktit.init(tepchacer);
		}else if(tepitem!=ItemsEnum.ItemsNone){
			GameObject op = (GameObject)Instantiate(Resources.Load("UI/UnlockItemsTit"));
			UnlockItemsTit unlocktit = op.GetComponent<UnlockItemsTit>();
			unlocktit.init(tepitem);
		}
	}
	
	
	/// <summary>
	/// Maps a fixed set of LevelUnlock values (2, 6, 10, 13, 20, 26, 31, 36, 41) to one character
	/// each and returns that character only if the first comma-separated field of its slot string
	/// is -1, otherwise None. For example LevelUnlock 6 with slot "-1,0" returns SergeantSwordsmen,
	/// while any other level returns None. The first field must parse as an integer or int.Parse
	/// throws.
	/// </summary>
	Chacter CheckUnlockArmy() {
		Chacter unlockArmy = Chacter.None;
		
		if(Global.LevelUnlock == 2){
			Chacter st1 = Chacter.Archers;
			string slotStr1 = Global.CharactersSlot[st1.ToString()].ToString();
			string[] sArr1 = slotStr1.Split(new char[]{','});
			if(sArr1.Length>0){
				if(int.Parse(sArr1[0])==-1){
					unlockArmy = st1;
				}
			}
		}else if(Global.LevelUnlock == 6){
			Chacter st1 = Chacter.SergeantSwordsmen;
			string slotStr1 = Global.CharactersSlot[st1.ToString()].ToString();
			string[] sArr1 = slotStr1.Split(new char[]{','});
			if(sArr1.Length>0){
				if(int.Parse(sArr1[0])==-1){
					unlockArmy = st1;
				}
			}
		}else if(Global.LevelUnlock == 10){
			Chacter st1 = Chacter.EagleWarrior;
			string slotStr1 = Global.CharactersSlot[st1.ToString()].ToString();
			string[] sArr1 = slotStr1.Split(new char[]{','});
			if(sArr1.Length>0){
				if(int.Parse(sArr1[0])==-1){
					unlockArmy = st1;
				}
			}
		}else if(Global.LevelUnlock == 13){
			Chacter st1 = Chacter.Warlock;
			string slotStr1 = Global.CharactersSlot[st1.ToString()].ToString();
			string[] sArr1 = slotStr1.Split(new char[]{','});
			if(sArr1.Length>0){
				if(int.Parse(sArr1[0])==-1){
					unlockArmy = st1;
				}
			}
		}else if(Global.LevelUnlock == 20){
			Chacter st1 = Chacter.ArmouredSwordsmen;
			string slotStr1 = Global.CharactersSlot[st1.ToString()].ToString();
			string[] sArr1 = slotStr1.Split(new char[]{','});
			if(sArr1.Length>0){
				if(int.Parse(sArr1[0])==-1){
					unlockArmy = st1;
				}
			}
		}else if(Global.LevelUnlock == 26){
			Chacter st1 = Chacter.FeudalKnights;
			string slotStr1 = Global.CharactersSlot[st1.ToString()].ToString();
			string[] sArr1 = slotStr1.Split(new char[]{','});
			if(sArr1.Length>0){
				if(int.Parse(sArr1[0])==-1){
					unlockArmy = st1;
				}
			}
		}else if(Global.LevelUnlock == 31){
			Chacter st1 = Chacter.RoyalGuards;
			string slotStr1 = Global.CharactersSlot[st1.ToString()].ToString();
			string[] sArr1 = slotStr1.Split(new char[]{','});
			if(sArr1.Length>0){
				if(int.Parse(sArr1[0])==-1){
					unlockArmy = st1;
				}
			}
		}else if(Global.LevelUnlock == 36){
			Chacter st1 = Chacter.Wizards;
			string slotStr1 = Global.CharactersSlot[st1.ToString()].ToString();
			string[] sArr1 = slotStr1.Split(new char[]{','});
			if(sArr1.Length>0){
				if(int.Parse(sArr1[0])==-1){
					unlockArmy = st1;
				}
			}
		}else if(Global.LevelUnlock == 41){
			Chacter st1 = Chacter.RoyalKnights;
			string slotStr1 = Global.CharactersSlot[st1.ToString()].ToString();
			string[] sArr1 = slotStr1.Split(new char[]{','});
			if(sArr1.Length>0){
				if(int.Parse(sArr1[0])==-1){
					unlockArmy = st1;
				}
			}
		}
		return unlockArmy;
	}
	
	/// <summary>
	/// Checks five items in a fixed order; an item qualifies when LevelUnlock equals its level-0
	/// unlockwv and its current level is -1. Each match overwrites the previous one, so the last
	/// qualifying item in the order wins, e.g. Boulder over GodsFinger if both match.
	/// </summary>
	ItemsEnum CheckUnlockItem() {
		ItemsEnum unlockItem = ItemsEnum.ItemsNone;
		
		ItemsEnum i1 = ItemsEnum.ItemsGodsFinger;
		ItemClass iData = ItemsValues.getData(i1,0);
		if(Global.LevelUnlock == iData.unlockwv && Global.getItemsNowLv(i1)==-1){
			unlockItem = i1;
		}
		
		
		i1 = ItemsEnum.ItemsBugle;
		iData = ItemsValues.getData(i1,0);
		if(Global.LevelUnlock == iData.unlockwv && Global.getItemsNowLv(i1)==-1){
			unlockItem = i1;
		}
		
		i1 = ItemsEnum.ItemsHeartOfAngel;
		iData = ItemsValues.getData(i1,0);
		if(Global.LevelUnlock == iData.unlockwv && Global.getItemsNowLv(i1)==-1){
			unlockItem = i1;
		}
		
		i1 = ItemsEnum.ItemsSpartansouls;
		iData = ItemsValues.getData(i1,0);
		if(Global.LevelUnlock == iData.unlockwv && Global.getItemsNowLv(i1)==-1){
			unlockItem = i1;
		}
		
		i1 = ItemsEnum.ItemsBoulder;
		iData = ItemsValues.getData(i1,0);
		if(Global.LevelUnlock == iData.unlockwv && Global.getItemsNowLv(i1)==-1){
			unlockItem = i1;
		}
		
		return unlockItem;
	}
}
