/*
 * Deactivates its game object the given number of seconds after each enable, via a coroutine.
 */
using UnityEngine;
using System.Collections;

public class destrucObj : MonoBehaviour {
	public float time;

	// Use this for initialization
	void Start () {
	
	}

	void OnEnable()

	{

		StartCoroutine ("disb");

	}
	
	IEnumerator disb () {
		yield return new WaitForSeconds (time);
		
		gameObject.SetActive(false);
	}
}
