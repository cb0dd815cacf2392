/*
 * Shows a stage-failure panel that takes input by disabling every UICamera and putting its own
 * camera one depth above the deepest, then scales its container in. endGame sends the player to
 * the map through the loading prefab and calls close. close scales the container out, and
 * Behitdone then re-enables the highest remaining UICamera and destroys the panel.
 */
using UnityEngine;

public class LostHeartTit : MonoBehaviour
{
    public UIWidget container;
	public UICamera uic;
	UICamera[] Array;
	float max = 0;
	Camera uca;
	public UILabel stageTxt;
	void Awake()
	{
		gameObject.name=gameObject.name.Replace("(Clone)", string.Empty);
		// Starts the container near zero size so the tween in Start can grow it to full size.
		container.transform.localScale = new Vector3(0.01f, 0.01f, 0.01f);
	}

    void Start()
    {
        stageTxt.text = "Stage " + Global.LevelNow.ToString();
		Array = (UICamera[])FindObjectsOfType(typeof(UICamera));
		foreach (UICamera c in Array)
		{
			if (c.GetComponent<Camera>().depth > max)
			{
				max = c.GetComponent<Camera>().depth;
			}
			c.enabled = false;
		}
		uic.enabled = true;
		uca = uic.GetComponent<Camera>();
		// Because max starts at 0, this depth is at least 1.
		uca.depth = max + 1;
		LeanTween.scale(container.gameObject, new Vector3(1f, 1f, 1f), 0.000002f).setEase(LeanTweenType.easeOutBack);
    }

	public void endGame()
	{

	    if(Global.MusicEff)
	        iTween.AudioTo(JMFUtils.gm.audioScript.player.gameObject, 0f, 1f, 1f);

		loading.nextSense = "map";
        Instantiate(Resources.Load("loading"));
		close();
		Global.isUI = false;
		pausedUI.ispaused = false;
		Time.timeScale = 1f;
		Umeng.GA.FailLevel(Global.LevelNow.ToString());
	}

    public void close()
    {
        NGUITools.PlaySound(Global.ADO_menuCancel);
        closeTit();
    }

    void closeTit()
    {
		LeanTween.scale(container.gameObject, new Vector3(0f, 0f, 1f), 0.000002f).setEase(LeanTweenType.easeInBack).setOnComplete(Behitdone);
    }

    void Behitdone()
    {
        container.gameObject.SetActive(false);
		uic.GetComponent<Camera>().depth = -1;
		float max = -1;
		UICamera temU = null;
		// Array is the list captured in Start; entries destroyed since then compare equal to null
		// and are skipped.
		foreach (UICamera c in Array)
		{
			if (c != null)
			{
				if (c.gameObject.GetInstanceID() != gameObject.GetInstanceID())
				{
					if (max < c.GetComponent<Camera>().depth)
					{
						max = c.GetComponent<Camera>().depth;
						temU = c;
					}
				}
			}
		}
		if (temU != null)
		{
			temU.enabled = true;
		}
        Destroy(gameObject);
    }
}
