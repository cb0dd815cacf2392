/*
 * Plays a squash-and-stretch pop each time the object is enabled. X and Y scale up to 3, 0.05 s
 * apart, shrink to 0.8, then bounce quickly to 1.2 and settle at 1.
 */
using UnityEngine;
using System.Collections;

public class uiGou : MonoBehaviour
{

		// Use this for initialization
		void Start ()
		{
	
		}

		void  OnEnable ()
		{
				StartCoroutine ("step0");
		}

		IEnumerator step0()
		{
				transform.localPosition = new Vector3 (transform.localPosition.x, transform.localPosition.y, -18);
				LeanTween.scaleX (gameObject, 3f, 0.18f).setOnComplete (step1);
			
				yield return new WaitForSeconds (0.05f);
				LeanTween.scaleY (gameObject, 3f, 0.18f).setOnComplete (step2);
				
		}

		void step1 ()
		{
				LeanTween.scaleX (gameObject, 0.8f, 0.1f);
		}
	
		void step2 ()
		{
				// Only the Y chain continues on to step3, so the final bounce starts after the
				// later Y tween finishes.
				LeanTween.scaleY (gameObject, 0.8f, 0.1f).setOnComplete (step3);
		
		}

		void step3 ()
		{
				StartCoroutine ("step3done");
		}

		IEnumerator step3done()
		{
				yield return new WaitForSeconds (0.01f);
				// Z is included here, so the bounce ends with all three axes at 1.
				LeanTween.scale (gameObject, new Vector3 (1.2f, 1.2f, 1f), 0.05f).setOnComplete (step4);
		}
		void step4 ()
		{
				LeanTween.scale (gameObject, new Vector3 (1f, 1f, 1f), 0.05f).setOnComplete (setpdone);

		}

		void setpdone ()
		{
				
		}
}
