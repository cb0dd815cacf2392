/*
 * Instantiates the level prefab named Levels/Lv plus Global.LevelNow on Start, e.g. Levels/Lv3.
 */
using UnityEngine;

public class BuildScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		playLv(Global.LevelNow);
	}
	
	public void playLv(int lv)
	{
		GameObject objlvplay2 = (GameObject)Instantiate(Resources.Load("Levels/Lv"+Global.LevelNow));
	}
}
