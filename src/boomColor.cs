/*
 * Sets one start colour on every particle system below this object.
 */
using UnityEngine;
using System.Collections;

public class boomColor : MonoBehaviour {

	public void setColor(Color c){
		foreach(ParticleSystem ps in GetComponentsInChildren<ParticleSystem>()){
			ps.startColor = c;
		}
	}
}
