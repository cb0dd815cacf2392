using UnityEngine;

public class h_v_effStart : MonoBehaviour {

	public ParticleSystem ps;

	Vector3 localpos;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// ps may be moved elsewhere while playing. It is reattached and put back at its Awake position
	/// before each play.
	/// </summary>
	void OnEnable()
	{
		ps.transform.parent = transform;
		ps.transform.localPosition = localpos;
		ps.Play (true);


	}

	public void DoDisable()
	{
		// Stops ps and its child systems.
		ps.Stop (true);


	}

	void Awake()
	{
		localpos=ps.transform.localPosition;
	}
}
