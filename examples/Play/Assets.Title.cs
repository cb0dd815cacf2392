// The title part: the prefabs the title and the loading screen open. OptUI, UnlockArmyTit, UnlockItemsTit
// and loadingstart come as placeholders; the scenes `index` and `loading` are in Assets.cs.
using UnityEngine;

public static partial class Assets
{
	static partial void RegisterTitle()
	{
		// The loading cover starts clear and fades in over the scene it leaves.
		Engine.Prefabs["loading"] = go =>
		{
			loading l = go.AddComponent<loading>();
			l.cot = Make<UIWidget>("cot");
			l.cot.transform.parent = go.transform;
			l.cot.alpha = 0f;
		};
	}
}
