/*
 * Attaches a tutorial dialog to the container of the scene object named waveDonetit, at a fixed
 * local position and scale. The dialog pops in after 0.2 s, with a pulsing pointer placed beside
 * it. Start needs waveDonetit in the scene: GameObject.Find returns null otherwise, and the
 * GetComponent call then throws. This class handles no input and never closes the dialog itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class teach3 : MonoBehaviour
{

    public GameObject duihuankuangbg;
    public TextMesh txt;
    public GameObject teach2;
    public GameObject zhe;
    public GameObject mouse;
    private int nowstatus = 0;


    void Start()
    {
        waveDonetit wt = GameObject.Find("waveDonetit").GetComponent<waveDonetit>();
        // Reparenting happens before the local position and scale are set, so those values are in
        // the container's space.
        transform.parent = wt.container.transform;
        transform.localPosition = new Vector3(-393.0f, -279, -30);
        transform.localScale = new Vector3(60, 60, 60);
        // The pulse is started while mouse is still inactive; it becomes visible 0.5 s later in
        // domove.
        LeanTween.scale(mouse.gameObject, new Vector3(1.2f, 1.2f, 1.1f), 0.2f, new object[] { "loopType", LeanTweenType.pingPong });
        txt.text = Localization.Get("mapteach2txt");
        duihuankuangbg.SetActive(false);
        mouse.SetActive(false);
        nowstatus = 0;
        StartCoroutine("domove");
    }

    IEnumerator domove()
    {
        yield return new WaitForSeconds(0.2f);
        duihuankuangbg.SetActive(true);
        NGUITools.PlaySound(AudioSourceScript.Audiolib.teachin);
        duihuankuangbg.transform.localPosition = new Vector3(duihuankuangbg.transform.localPosition.x, duihuankuangbg.transform.localPosition.y - 10, duihuankuangbg.transform.localPosition.z);
        LeanTween.moveLocalY(duihuankuangbg, duihuankuangbg.transform.localPosition.y + 10, 0.3f).setEase(LeanTweenType.easeOutBack);
        nowstatus = 1;
        yield return new WaitForSeconds(0.3f);
        mouse.SetActive(true);
        // The pointer is placed at a fixed local point only after the panel has bounced in.
        mouse.transform.localPosition = new Vector3(5.53f, -0.15f, -2);
        txt.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.6f);

    }

    // Update is called once per frame
    void Update()
    {

    }
}
