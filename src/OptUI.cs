/*
 * Runs an options panel that works like the other popups: it disables every UICamera, puts its own
 * camera one depth above the deepest, and scales in over a blurred background. The music and sound
 * buttons flip Global flags, tint their sprites and save each flag with ES2. closeTit scales the
 * panel out and removes the blur. Behitdone then gives input to the highest remaining UICamera,
 * clears the UI flag and destroys the panel.
 */
using UnityEngine;

public class OptUI : MonoBehaviour
{
    public UIWidget container;
    public UISprite musicb;
    public UISprite soundb;
	public UICamera uic;
	public UICamera[] Array;
	float max = 0;
	Camera uca;
	AudioSource _AudioSource;
	void Awake()
	{
		container.transform.localScale = new Vector3(0,0, 0.01f);
	}

    void Start()
    {
		_AudioSource = GameObject.Find("AudioSource").GetComponent<AudioSource>();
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
		uca.depth = max + 1;
		LeanTween.scale(container.gameObject, new Vector3(1f, 1f, 1f), 0.2f).setEase(LeanTweenType.easeOutBack);
        if (!Global.MusicEff)
        {
            // A purple tint marks a setting that is off, and white marks it on.
            musicb.color = new Color(0.4f, 0.01f, 0.4f, 1f);
        }

        if (!Global.SoundEff)
        {
            soundb.color = new Color(0.4f, 0.01f, 0.4f, 1f);
        }
		Global.blurBg();
    }

    public void MusicBtn()
    {
        NGUITools.PlaySound(Global.ADO_Click);
        if (Global.MusicEff)
        {
            Global.MusicEff = false;
            musicb.color = new Color(0.4f, 0.01f, 0.4f, 1f);
			// Fades the music player's volume to 0 almost at once. Turning music back on reloads
			// the map clip and fades the volume to 1.
			iTween.AudioTo(AudioSourceScript.Audiolib.gameObject, 0, 1f, 0.00001f);
        }
        else
        {
            Global.MusicEff = true;
            musicb.color = Color.white;
			_AudioSource.clip = AudioSourceScript.Audiolib.map_music;
			_AudioSource.Play();
			iTween.AudioTo(_AudioSource.gameObject, 1, 1f, 0.00001f);
        }


		// The save key is the literal text joined with IndexGreatUUID.jiamistr, so any read must
		// build the same key.
		ES2.Save(Global.MusicEff, "Global.png?tag=MusicEff"+IndexGreatUUID.jiamistr);
    }
    public void SoundBtn()
    {
        if (Global.SoundEff)
        {
            Global.SoundEff = false;
            soundb.color = new Color(0.4f, 0.01f, 0.4f, 1f);
        }
        else
        {
            Global.SoundEff = true;
            soundb.color = Color.white;
        }

        NGUITools.PlaySound(Global.ADO_Click);

		ES2.Save(Global.SoundEff, "Global.png?tag=SoundEff"+IndexGreatUUID.jiamistr);
    }

    public void closeTit()
    {
        NGUITools.PlaySound(Global.ADO_Click);
        LeanTween.scale(container.gameObject, new Vector3(0f, 0f, 1f), 0.2f).setEase(LeanTweenType.easeInBack).setOnComplete(Behitdone);
			
			Global.blurBgCancen();
    }

    void Behitdone()
    {
        container.gameObject.SetActive(false);
		uic.GetComponent<Camera>().depth = -1;
		float max = -1;
		UICamera temU = null;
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
		// If max is still -1, no other UICamera was found, so the game's isGameUIZhanting flag is
		// cleared when a game manager exists.
		if (max == -1 && JMFUtils.gm != null)
		{
			JMFUtils.gm.isGameUIZhanting=false;
		}
		if (temU != null)
		{
			temU.enabled = true;
		}
		Global.isUI = false;
		Destroy(gameObject);
    }
    public void restgmae()
    {
        // This method only raises the localized reset dialog; nothing here acts on the answer.
        EtceteraAndroid.showAlert(Localization.Get("reset"),Localization.Get("resetTxt"), "YES", "NO");
    }
}
