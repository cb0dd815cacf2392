using UnityEngine;
using System.Collections;

/// <summary>
/// The stage's end: won when the camp stands and the last gate is down, lost otherwise.
/// StageOver holds from init until this popup goes with its scene.
/// </summary>
public class waveDonetit : MonoBehaviour {
	public static bool StageOver = false;
	public UIWidget container;
	public UILabel title;
	public UILabel coinsTxt;
	public GameObject[] stars;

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
			// the stage's best score, which is paid as coins.
			float left = bs.Camp.HPValue / bs.Camp.HPValueBase;
			got = left >= 2f / 3f ? 3 : (left >= 1f / 3f ? 2 : 1);
			coins = JMFUtils.gm != null ? JMFUtils.gm.score : 0;
			string lv = Global.LevelNow.ToString();
			if(!Global.stars.ContainsKey("star" + lv) || int.Parse(Global.stars["star" + lv]) < got){
				Global.stars["star" + lv] = got.ToString();
			}
			if(!Global.stars.ContainsKey("maxnum" + lv) || int.Parse(Global.stars["maxnum" + lv]) < coins){
				Global.stars["maxnum" + lv] = coins.ToString();
			}
			ES2.Save(Global.stars, "Global.png?tag=stars" + IndexGreatUUID.jiamistr);
			if(Global.LevelUnlock <= Global.LevelNow){
				Global.LevelUnlock = Global.LevelNow + 1;
				ES2.Save(Global.LevelUnlock, "Global.png?tag=LevelUnlock" + IndexGreatUUID.jiamistr);
			}
			Global.AddItemsCount(ItemsEnum.bsc, coins);
		}else{
			NGUITools.PlaySound(AudioSourceScript.Audiolib.waveLoseSd);
		}
		title.text = Localization.Get(won ? "waveWin" : "waveLose");
		coinsTxt.text = coins.ToString();
		for(int i = 0; stars != null && i < stars.Length; i++){
			stars[i].SetActive(i < got);
		}
		LeanTween.scale(container.gameObject, new Vector3(1, 1, 1), 0.2f).setEase(LeanTweenType.easeOutBack);
	}

	bool lastGateDown(BattleScript bs){
		if(bs.EgateObj.Count == 0){
			return true;
		}
		GameObject gate = bs.EgateObj[bs.EgateObj.Count - 1];
		return gate == null || !gate.GetComponent<CharacterBase>().checkisAlive();
	}

	// The button: back to the map.
	public void goMap(){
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
