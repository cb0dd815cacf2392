/*
 * Dialog step that turns Global.Cansuggestion back on as soon as it starts, shows its panel after
 * 1 s, and on a click on okbtn slides the panel away and activates teach4. Start only prepares the
 * panel and starts domove. domove raises nowstatus to 1, and Update acts only in that state,
 * raising it to 2 so the hand-off happens once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Lv1teach3 : MonoBehaviour
{
    public GameObject duihuankuangbg;
    public TextMesh txt;
    public GameObject continuetxt;
    public GameObject teach4;
    /// <summary>
    /// 0 while the panel is hidden, 1 while awaiting okbtn, 2 after teach4 is activated.
    /// </summary>
    private int nowstatus = 0;
    private RaycastHit hitinfo;
    // Use this for initialization
    void Start()
    {
        // Enabled at Start rather than on dismissal, so it is already true while this dialog is on
        // screen.
        Global.Cansuggestion = true;
        txt.text = Localization.Get("Lv1teach3txt");
        duihuankuangbg.SetActive(false);
        nowstatus = 0;
        StartCoroutine("domove");
        // Back-and-forth scale pulse on continuetxt, up to 1.12 and back, 0.2 s per leg.
        LeanTween.scale(continuetxt.gameObject, new Vector3(1.12f, 1.12f, 1.1f), 0.2f, new object[] { "loopType", LeanTweenType.pingPong });
    }

    IEnumerator domove()
    {
        yield return new WaitForSeconds(1f);
        duihuankuangbg.SetActive(true);
        NGUITools.PlaySound(AudioSourceScript.Audiolib.teachin);
        // The -10 offset followed by a +10 tween lands the panel at its original height with an
        // easeOutBack bounce.
        duihuankuangbg.transform.localPosition = new Vector3(duihuankuangbg.transform.localPosition.x, duihuankuangbg.transform.localPosition.y - 10, duihuankuangbg.transform.localPosition.z);
        LeanTween.moveLocalY(duihuankuangbg, duihuankuangbg.transform.localPosition.y + 10, 0.3f).setEase(LeanTweenType.easeOutBack);
        nowstatus = 1;
        yield return new WaitForSeconds(0.6f);
        txt.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.6f);
    }

    // Update is called once per frame
    void Update()
    {
        if (nowstatus == 1)
        {
            if (Input.GetMouseButtonDown(0))
            {
                Vector3 mousePos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, -100.0f);
                // The ray starts at the click's world point (screen depth -100) and points along
                // +Z.
                if (Physics.Raycast(Global.gamecam.ScreenToWorldPoint(mousePos), Vector3.forward, out hitinfo))
                {
                    if (hitinfo.collider.name == "okbtn")
                    {
                        // The state change before the side effects stops repeated clicks from
                        // activating teach4 again.
                        nowstatus = 2;
                        NGUITools.PlaySound(Global.ADO_Click);
                        NGUITools.PlaySound(Global.ADO_MagicPenIn);
                        LeanTween.moveLocalX(duihuankuangbg, duihuankuangbg.transform.localPosition.x + 55, 0.6f).setEase(LeanTweenType.easeInBack);
                        this.teach4.SetActive(true);
                        // The one-second delay gives the 0.6 s slide-out time to complete.
                        Destroy(gameObject, 1);
                    }
                }
            }
        }

    }
}
