/*
 * Bobs the object forever: each punch tween's completion starts the other, first moving away from
 * the start height (down 1.5 when istop, else up 1) over 2–4 s, then back over 3–5 s.
 */
using UnityEngine;

public class battle3langtop : MonoBehaviour {
	public bool istop = true;
	private float originY;

	void Start () {
		originY = transform.localPosition.y;
		dostep();
	}

	void dostep() {
		if (istop) {
			LeanTween.moveLocalY(gameObject,originY-1.5f,Random.Range(2f,4f)).setEase(LeanTweenType.punch).setOnComplete(dostep1);
		}else{
			LeanTween.moveLocalY(gameObject,originY+1f,Random.Range(2f,4f)).setEase(LeanTweenType.punch).setOnComplete(dostep1);
		}
	}

	void dostep1() {
		LeanTween.moveLocalY(gameObject,originY,Random.Range(3f,5f)).setEase(LeanTweenType.punch).setOnComplete(dostep);
	}
}
