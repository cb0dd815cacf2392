/*
 * Slides a pause button off the top of the screen five seconds after load. It brings the button
 * back, and restarts that timer, when a touch ends in the top 8% of the screen. Tapping the button
 * opens the pause UI unless the game is already paused.
 */
using UnityEngine;
using System.Collections;

public class ZhanTingUI : MonoBehaviour
{
    public UIWidget contener;
	// Use this for initialization
	float originY;
	float screenheight;
	void Start()
	{
	    // There is no pause button in level 1. Destroy waits until the end of the frame, so the
	    // rest of Start still runs.
	    if(Global.LevelNow==1)
	        Destroy(gameObject);
		screenheight = Screen.height * 0.92f;
		originY = contener.transform.localPosition.y;
		StartCoroutine("doHidden");
	}
	IEnumerator doHidden()
	{
		yield return new WaitForSeconds(5f);
		goHidden();
	}
	public void goHidden()
	{
		LeanTween.moveLocalY(contener.gameObject, originY + 60, 1f);
		LeanTween.rotateZ(contener.gameObject, -180, 1f);
	}
	public void goShow()
	{
		LeanTween.moveLocalY(contener.gameObject, originY, 0.1f).setEase(LeanTweenType.easeInCirc);
		LeanTween.rotateZ(contener.gameObject, 2f, 0.1f).setEase(LeanTweenType.easeInCirc);
		StopCoroutine("doHidden");
		StartCoroutine("doHidden");
	}
	// Update is called once per frame
	void Update()
	{
		if (Input.GetMouseButtonUp(0))
		{
			if (Input.mousePosition.y > screenheight)
			{
				goShow();
			}
		}
	}
	public void clicked()
	{
		if (!pausedUI.ispaused)
		{
			NGUITools.PlaySound(Global.ADO_Click);
            Instantiate(Resources.Load("UI/pausedUI"));
		}
	} 
}
