using UnityEngine;

/// <summary>
/// Start shows damons once; later changes to damons are not redrawn.
/// </summary>
public class DamonsAndItems : MonoBehaviour {
	
	public int damons;
	public int itemsCount;
	
	public UILabel txt;
	
	// Use this for initialization
	void Start () {
		txt.text=damons+"";
	}
}
