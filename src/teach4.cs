/*
 * Tutorial dialog that reparents itself under UpgradeRoot and pops in after 2.3 s. While it is up,
 * it turns off NGUI's UICamera so that its own raycast is the only click handling. A click on
 * okbtn hides zhe and turns UICamera back on. From then on, Update polls the bsc item value and,
 * once it differs from the value recorded in Start, shows the pulsing pointer at the back button.
 * nowstatus runs 0, 1, 2, 3, and state 3 does nothing further.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class teach4 : MonoBehaviour
{

    public GameObject duihuankuangbg;
    public TextMesh txt;
    public GameObject teach2;
    public GameObject zhe;
    public GameObject mouse;
    public GameObject continuetxt;
    private int nowstatus = 0;

    private Camera cm;
    private UICamera cms;
    /// <summary>
    /// World position of BackBtn with z set to -0.1, where the pointer is placed in state 3.
    /// </summary>
    private Vector3 mousePos;

    /// <summary>
    /// Value of the bsc item when the dialog started; any change, up or down, advances the
    /// tutorial.
    /// </summary>
    private int consorigin;
    private RaycastHit hitinfo;

    void Start()
    {
        // GetItems10 returns a string, and int.Parse throws if it is not a plain integer.
        consorigin = int.Parse(Global.GetItems10(ItemsEnum.bsc));
        transform.parent = GameObject.Find("UpgradeRoot").transform;
        transform.localPosition = new Vector3(-369.0f, 0, -100);
        transform.localScale = new Vector3(50, 50, 1);
        LeanTween.scale(mouse.gameObject, new Vector3(1.2f, 1.2f, 1.1f), 0.2f, new object[] { "loopType", LeanTweenType.pingPong });
        LeanTween.scale(continuetxt.gameObject, new Vector3(1.12f, 1.12f, 1.1f), 0.2f, new object[] { "loopType", LeanTweenType.pingPong });
        txt.text = Localization.Get("mapteach3txt");
        duihuankuangbg.SetActive(false);
        mouse.SetActive(false);
        nowstatus = 0;
        StartCoroutine("domove");

        // cm is the Camera on the object that carries UICamera; it is used for the raycast in
        // place of Global.gamecam.
        cm = FindObjectOfType<UICamera>().GetComponent<Camera>();
        cms = cm.GetComponent<UICamera>();
        // With UICamera disabled, NGUI stops handling input, so only the okbtn raycast in Update
        // reacts until it is enabled again.
        cms.enabled = false;
        GameObject backtn = GameObject.Find("BackBtn");
        mousePos = new Vector3(backtn.transform.position.x, backtn.transform.position.y, -0.1f);
    }

    IEnumerator domove()
    {
        yield return new WaitForSeconds(2.3f);
        duihuankuangbg.SetActive(true);
        NGUITools.PlaySound(AudioSourceScript.Audiolib.teachin);
        duihuankuangbg.transform.localPosition = new Vector3(duihuankuangbg.transform.localPosition.x, duihuankuangbg.transform.localPosition.y - 10, duihuankuangbg.transform.localPosition.z);
        LeanTween.moveLocalY(duihuankuangbg, duihuankuangbg.transform.localPosition.y + 10, 0.3f).setEase(LeanTweenType.easeOutBack);
        nowstatus = 1;
        yield return new WaitForSeconds(0.3f);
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
                // This local hides the mousePos field, which still holds BackBtn's position for
                // state 3.
                Vector3 mousePos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, -100.0f);
                Vector3 ray = cm.ScreenToWorldPoint(mousePos);
                if (Physics.Raycast(ray, Vector3.forward, out hitinfo))
                {
                    if (hitinfo.collider.name == "okbtn")
                    {
                        nowstatus = 2;
                        NGUITools.PlaySound(Global.ADO_Click);
                        NGUITools.PlaySound(Global.ADO_MagicPenIn);
                        LeanTween.moveLocalX(duihuankuangbg, duihuankuangbg.transform.localPosition.x + 55, 0.6f).setEase(LeanTweenType.easeInBack);
                        // zhe is only turned off here; this class never turns it on.
                        zhe.SetActive(false);
                        cms.enabled = true;
                    }
                }
            }
        }
        else if (nowstatus == 2)
        {
            // The item value is parsed again every frame while in state 2.
            if (consorigin != int.Parse(Global.GetItems10(ItemsEnum.bsc)))
            {
                nowstatus = 3;
                mouse.SetActive(true);
                // Uses the world position saved in Start, not a local offset.
                mouse.transform.position = mousePos;
            }
        }
    }
}
