/*
 * Tutorial marker that pops in with a scale tween and attaches itself to the map canvas. Once
 * Global.isUI becomes true, it replaces itself with the teachmap2 prefab.
 */
using UnityEngine;

public class teachmap1 : MonoBehaviour
{
		// Use this for initialization
		bool isget;

		void Start ()
		{
				LeanTween.scale (gameObject, new Vector3 (1.18f, 1.18f, 1.1f), 0.2f, new object[] { "loopType", LeanTweenType.once });
				maps MapObj = GameObject.Find ("tk2dCamera").GetComponent<maps> ();
				transform.parent = MapObj.canvs.transform;
				transform.localPosition = new Vector3 (-0.76f, -1.81f, 0);
				isget = false;

		}
	

		// Update is called once per frame
		void Update ()
		{
				if (Global.isUI && !isget) {
						// isget is set first so the prefab is spawned only once, even if Update
						// runs again before the destroy takes effect.
						isget = true;
						Instantiate (Resources.Load ("other/teachmap2"));
						Destroy (gameObject);


				}
		}
}
