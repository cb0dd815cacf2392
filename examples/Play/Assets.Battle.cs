// The battle part: scene `gameSense` (camera, board, HUD) and the board's prefabs.
using System;
using UnityEngine;

public static partial class Assets
{
	// Global.canfill and Global.stars name stages 1 to 50: each gets its board.
	const int BattleStages = 50;

	static partial void RegisterBattle()
	{
		Engine.Scenes["gameSense"] = Battle;
		for (int i = 1; i <= BattleStages; i++) Engine.Prefabs["Levels/Lv" + i] = Level;
		foreach (Chacter c in Enum.GetValues(typeof(Chacter)))
		{
			Chacter kind = c;
			Engine.Prefabs["Gems/Gem_" + kind] = go =>
			{
				go.AddComponent<ChacterFlag>().chacter = kind;
				go.AddComponent<PieceTracker>();
				go.AddComponent<tk2dSprite>().spriteName = "Gem_" + kind;
			};
			if ((int)kind < 900) Engine.Prefabs["ChacterAnimi/" + kind] = go => go.AddComponent<tk2dSprite>().spriteName = kind.ToString();
		}
		Engine.Prefabs["UI/ZhanTingUI"] = go => go.AddComponent<ZhanTingUI>().contener = Under<UIWidget>(go, "contener");
		// VerticalPiece's burst (Global.boom): its particles take the gem's colour, then it goes.
		Engine.Prefabs["Effects/Explosion_12"] = go =>
		{
			go.AddComponent<boomColor>();
			go.AddComponent<destrucObj>().time = 1f;
			Under<ParticleSystem>(go, "particles");
		};
		// The Wizards' ball (Global.wizardsBallEff): it goes once it lands, 0.4 s on.
		Engine.Prefabs["Effects/wizardsBallEff"] = go => go.AddComponent<destrucObj>().time = 0.4f;
	}


	// The scene: BattleManager loads Stages/StageN into its anchor; the stage's stage1 loads Levels/LvN, the board.
	static void Battle()
	{
		GameObject cam = new GameObject("BattleCam");
		cam.AddComponent<Camera>();
		BattleManager bm = cam.AddComponent<BattleManager>();
		bm.anchor = new GameObject("anchor");
		bm.anchor.transform.parent = cam.transform;
		// Own units come in at x -20, left of the gates; the stage prefab lays out the field around the origin
		// and holds CharatersParent, which scrolls with it.
		new GameObject("startPostion").transform.position = new Vector3(-20f, 0, 0);
		EEF eef = Make<EEF>("EEF");
		eef.Explosion_12 = (GameObject)Resources.Load("Effects/Explosion_12");
		eef.wizardsBallEff = (GameObject)Resources.Load("Effects/wizardsBallEff");
		Make<shansuoZi>("shansuoZi");
		GameObject bar = new GameObject("itemsBar");
		foreach (ItemsEnum item in ItemKinds)
		{
			UIItems u = Under<UIItems>(bar, item.ToString());
			u.thisItem = item;
			u.godfinger = (GameObject)Resources.Load("Items/godsfinger");
			u.bulge = (GameObject)Resources.Load("Items/bulge");
			u.souls = (GameObject)Resources.Load("Items/souls");
			u.heart = (GameObject)Resources.Load("Items/heart");
			u.boulder = (GameObject)Resources.Load("Items/Boulder");
		}
	}

	// A stage's board, its camera and its own HUD: the moves counter (the text WinningConditions counts down) and the Score counter.
	static void Level(GameObject go)
	{
		GameManager gm = go.AddComponent<GameManager>();
		WinningConditions wc = go.AddComponent<WinningConditions>();
		gm.audioScript = go.AddComponent<BoardAudio>();
		gm.animScript = go.AddComponent<BoardAnim>();
		// The rocks bosses drop on tiles: they grow with the hits around them (GrowPanel).
		BoardLayout layout = go.AddComponent<BoardLayout>();
		layout.panelScripts[2] = layout.panelScripts[3] = go.AddComponent<GrowPanel>();
		// The tree gives no stage its limit: every stage allows 30 moves, the plainest choice.
		wc.isMaxMovesGame = true;
		wc.allowedMoves = 30;
		Under<Camera>(go, "PazzleCam").transform.localPosition = new Vector3(3, 3, -10);
		gameItemUI ui = Under<gameItemUI>(go, "gameItemUI");
		ui.tit = Under<tk2dTextMesh>(ui.gameObject, "tit");
		ui.movesTxtObject = wc.movesText = Under<tk2dTextMesh>(ui.gameObject, "movesTxt");
		CollectNumItem score = Under<CollectNumItem>(go, "Score");
		score.thisCollect = CollectEnum.Score;
		score.gou = new GameObject("gou");
		score.gou.transform.parent = score.transform;
		score.gou.SetActive(false);
		score.gou.AddComponent<uiGou>();
		score.scorePop = Under<HUDPopUp>(score.gameObject, "scorePop");
		score.scorePop.txt = Under<tk2dTextMesh>(score.scorePop.gameObject, "txt");
		score.scorePop.txt.gameObject.SetActive(false);
	}
}
