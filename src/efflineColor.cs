using UnityEngine;

public class efflineColor : MonoBehaviour {

	public ParticleSystem patsys;
	public ParticleSystem patsys1;
	public ParticleSystem patsys2;
	public ParticleSystem patsys3;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Only patsys and patsys1 are tinted. patsys2 and patsys3 keep their own colors.
	/// </summary>
	public void setColor(Color c)
	{
		patsys.startColor=c;
		patsys1.startColor=c;
	}
}
