using UnityEngine;

/// <summary>
/// Holds only the serialized arrayRef and has no behavior of its own.
/// </summary>
public class defaultPanIndex : MonoBehaviour {
	public int[] arrayRef;

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {

	}
}
