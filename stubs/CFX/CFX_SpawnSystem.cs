// Stand-in for the CFX effects spawn system: instead of a pool, each call makes a new copy of the prefab.
using UnityEngine;

public static class CFX_SpawnSystem
{
	public static GameObject GetNextObject(GameObject prefab, bool activate)
	{
		GameObject go = (GameObject)Object.Instantiate(prefab);
		go.SetActive(activate);
		return go;
	}
}
