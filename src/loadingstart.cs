/*
 * Removes its own GameObject six seconds after Start.
 */
using UnityEngine;

public class loadingstart : MonoBehaviour {
	public UIWidget cot;
	
	void Start () {
		Destroy(gameObject,6f);
	}
}
