using UnityEngine;

public class zpow : MonoBehaviour
{
	public GameObject bg;
		// Use this for initialization
		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
				bg.transform.Rotate (Vector3.forward * Time.deltaTime * 5000);
		}
}
