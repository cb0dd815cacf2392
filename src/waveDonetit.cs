using UnityEngine;
using System.Collections;

/// <summary>
/// The stage's end: won when the camp stands and the last gate is down, lost otherwise.
/// StageOver holds from init until this popup goes with its scene.
/// </summary>
public class waveDonetit : MonoBehaviour {
	public static bool StageOver = false;
	public UIWidget container;

	void Awake(){
		// teach3 finds the popup by this name.
		gameObject.name = gameObject.name.Replace("(Clone)", string.Empty);
		container.transform.localScale = new Vector3(0, 0, 0.01f);
	}

	public void init(){
		StageOver = true;
		if(JMFUtils.gm != null){
			JMFUtils.gm.isGameOver = true;
			JMFUtils.gm.canMove = false;
		}
		BattleScript bs = BattleManager.battleNow;
		bool won = bs != null && bs.Camp != null && bs.Camp.checkisAlive() && lastGateDown(bs);
		int got = 0;
		int coins = 0;
		if(won){
			NGUITools.PlaySound(AudioSourceScript.Audiolib.waveWinSd);
			// Stars by the camp's HP left: 3 from two thirds, 2 from one third, else 1. maxnum keeps
			// the stage's best summons score; the coins gems' score is paid as coins.
			float left = bs.Camp.HPValue / bs.Camp.HPValueBase;
			got = left >= 2f / 3f ? 3 : (left >= 1f / 3f ? 2 : 1);
			coins = JMFUtils.gm != null ? JMFUtils.gm.score : 0;
			int best = JMFUtils.gm != null ? JMFUtils.gm.maxnum : 0;
			string lv = Global.LevelNow.ToString();
			if(!Global.stars.ContainsKey("star" + lv) || int.Parse(Global.stars["star" + lv]) < got){
				Global.stars["star" + lv] = got.ToString();
			}
			if(!Global.stars.ContainsKey("maxnum" + lv) || int.Parse(Global.stars["maxnum" + lv]) < best){
				Global.stars["maxnum" + lv] = best.ToString();
			}
			ES2.Save(Global.stars, "Global.png?tag=stars" + IndexGreatUUID.jiamistr);
			if(Global.LevelNow == 2 && Global.LevelUnlock == 2){
				// The map's tutorial (teachmap, teachmap2 on stage 2) goes on here, on this popup, before teach4.
				Instantiate(Resources.Load("other/teach3"));
			}
			if(Global.LevelUnlock <= Global.LevelNow){
				Global.LevelUnlock = Global.LevelNow + 1;
				ES2.Save(Global.LevelUnlock, "Global.png?tag=LevelUnlock" + IndexGreatUUID.jiamistr);
			}
			Global.AddItemsCount(ItemsEnum.bsc, coins);
		}else{
			NGUITools.PlaySound(AudioSourceScript.Audiolib.waveLoseSd);
		}
		label("title").text = Localization.Get(won ? "waveWin" : "waveLose");
		label("coins").text = coins.ToString();
		for(int i = 1; i <= 3; i++){
			container.transform.Find("star" + i).gameObject.SetActive(i <= got);
		}
		LeanTween.scale(container.gameObject, new Vector3(1, 1, 1), 0.2f).setEase(LeanTweenType.easeOutBack);
	}

	// The popup's parts are the container's children: labels title and coins, star1 to star3.
	UILabel label(string name){
		return container.transform.Find(name).GetComponent<UILabel>();
	}

	bool lastGateDown(BattleScript bs){
		if(bs.EgateObj.Count == 0){
			return true;
		}
		GameObject gate = bs.EgateObj[bs.EgateObj.Count - 1];
		return gate == null || !gate.GetComponent<CharacterBase>().checkisAlive();
	}

	// Its button (a message): back to the map.
	void goMap(){
		NGUITools.PlaySound(Global.ADO_Click);
		Time.timeScale = 1f;
		Global.isUI = false;
		loading.nextSense = "map";
		Instantiate(Resources.Load("loading"));
	}

	void OnDestroy(){
		StageOver = false;
	}
}
