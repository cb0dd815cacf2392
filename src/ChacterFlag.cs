/*
 * Stores a public Chacter reference on a scene object; no behaviour.
 */
using UnityEngine;

public class ChacterFlag : MonoBehaviour {

	public Chacter chacter;
}
