// Stand-in for the CFX effects spawn system: a pool of copies of each prefab. A copy whose effect has played (it
// turned itself off) is handed out again; a new copy is made only while every one is still playing.
using System.Collections.Generic;
using UnityEngine;

public static class CFX_SpawnSystem
{
	static readonly Dictionary<GameObject, List<GameObject>> pool = new Dictionary<GameObject, List<GameObject>>();

	public static GameObject GetNextObject(GameObject prefab, bool activate)
	{
		List<GameObject> copies;
		if (!pool.TryGetValue(prefab, out copies)) pool[prefab] = copies = new List<GameObject>();
		copies.RemoveAll(c => !c);
		GameObject go = copies.Find(c => !c.activeSelf);
		if (go == null) copies.Add(go = (GameObject)Object.Instantiate(prefab));
		go.SetActive(activate);
		return go;
	}
}
