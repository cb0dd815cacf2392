using UnityEngine;
using System.Collections;

public class customBool {
	public bool state = false;

	// state stays true while the cooldown waits.
	public IEnumerator coolDown(float secs){
		state = true;
		yield return new WaitForSeconds(secs);
		state = false;
	}
}
