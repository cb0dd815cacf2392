/*
 * Drifts the object right at 3 units per second when istop, else 2, and wraps x from 141.2 back to
 * -184.1 so the drift loops endlessly.
 */
using UnityEngine;

public class battle3xianlang : MonoBehaviour {
	public bool istop = true;
	private float speed = 3;
	private float delta;
	private float x, y, z;
	
	void Start () {
	}
	
	void Update () {
		if (istop) {
			speed = 3;
		}else{
			speed = 2;
		}
		delta = Time.deltaTime;		
		x = speed * 1 * delta;
		transform.localPosition = new Vector3(transform.localPosition.x+x,transform.localPosition.y,transform.localPosition.z);

		if(transform.localPosition.x >= 141.2){
			transform.localPosition = new Vector3(-184.1f,transform.localPosition.y,transform.localPosition.z);
		}
	}
}
