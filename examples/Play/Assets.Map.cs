// The map part: scene `map` and the popups opened from it (lives, shop).
using UnityEngine;

public static partial class Assets
{
	static partial void RegisterMap()
	{
		Engine.Scenes["map"] = MapScene;
		// Both look up the map's "retimeShow" label while theirs is null.
		Engine.LeaveNull.Add("LifeTimer.retimeShow");
		Engine.LeaveNull.Add("NomoreCampsTit.retimeShow");
		// The shop's four rows, joined to it.
		Engine.Prefabs["UI/shop"] = go =>
		{
			shop s = go.AddComponent<shop>();
			s.it1 = MapShopRow(s, "it1");
			s.it2 = MapShopRow(s, "it2");
			s.it3 = MapShopRow(s, "it3");
			s.it4 = MapShopRow(s, "it4");
			s.tips = new GameObject("tips");
			s.tips.transform.parent = go.transform;
			s.tips.SetActive(false);
			s.tipsLable = Under<UILabel>(s.tips, "tipsLable");
		};
	}

	static shopIT MapShopRow(shop s, string name)
	{
		shopIT row = Under<shopIT>(s.gameObject, name);
		row.sp = s;
		return row;
	}


	static void MapScene()
	{
		GameObject cam = new GameObject("tk2dCamera");
		cam.AddComponent<Camera>();
		cam.AddComponent<maps>();
		topUI top = Make<topUI>("topUI");
		Under<UILabel>(top.gameObject, "retimeShow");
		for (int i = 1; i <= BattleStages; i++)
		{
			lvDian point = Make<lvDian>("lvDian" + i);
			point.thisID = i;
			tk2dButton button = point.gameObject.AddComponent<tk2dButton>();
			button.targetObject = point.gameObject;
			button.messageName = "Onclick";
			point.now = Under<tk2dSprite>(point.gameObject, "now").gameObject;
			point.unlock = new GameObject("unlock");
			point.unlock.transform.parent = point.transform;
			Under<tk2dSprite>(point.unlock, "Sprite");
		}
	}
}
