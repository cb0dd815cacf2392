using UnityEngine;

public class upgradeBuild : MonoBehaviour {

	public GameObject upgradeRoot;
	// Use this for initialization
	void Start () {
		Instantiate (upgradeRoot);
	}
}
