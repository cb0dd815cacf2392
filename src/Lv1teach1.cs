/*
 * Shows a tutorial dialog with an animated hand, then waits for the board manager to report that
 * play has started before hiding both and activating teach2. After 0.5 s, domove turns on zhe and
 * the hand, pops the panel in and sets nowstatus to 1. Update then polls JMFUtils.gm.startFlag
 * every frame until it is true. The hand-off happens once, since nowstatus moves on to 2.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Lv1teach1 : MonoBehaviour
{

    public GameObject hand;
    public GameObject duihuankuangbg;
    public TextMesh txt;
    public GameObject teach2;
    public GameObject zhe;
    /// <summary>
    /// 0 until domove shows the panel, 1 while startFlag is polled, 2 after the hand-off.
    /// </summary>
    private int nowstatus = 0;

    // Use this for initialization
    void Start()
    {
        Global.Cansuggestion = false;
        hand.SetActive(false);
        txt.text = Localization.Get("Lv1teach1txt");
        duihuankuangbg.SetActive(false);
        nowstatus = 0;
        StartCoroutine("domove");
    }

    IEnumerator domove()
    {
        yield return new WaitForSeconds(0.5f);
        zhe.SetActive(true);
        hand.SetActive(true);
        // The hand swings between its current x and -2.16 over 0.8 s each way until it is hidden.
        LeanTween.moveLocalX(hand, -2.16f, 0.8f, new object[] { "loopType", LeanTweenType.pingPong });
        yield return new WaitForSeconds(0.2f);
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
            // The test inside does not depend on x or y, so the first cell decides. With a board
            // width or height of 0 the body never runs and the dialog stays up.
            for (int x = 0; x < JMFUtils.gm.boardWidth; ++x)
            {
                for (int y = 0; y < JMFUtils.gm.boardHeight; ++y)
                {
                    if (JMFUtils.gm.startFlag)
                    {
                        nowstatus = 2;
                        // Pushing both counters to their bounds ends both loops after this pass.
                        y = JMFUtils.gm.boardHeight;
                        x = JMFUtils.gm.boardWidth;
                        hand.SetActive(false);
                        // Slides the panel 45 units to the right over 0.6 s; the object itself is
                        // destroyed one second later.
                        LeanTween.moveLocalX(duihuankuangbg, duihuankuangbg.transform.localPosition.x + 45, 0.6f).setEase(LeanTweenType.easeInBack);
                        NGUITools.PlaySound(Global.ADO_MagicPenOut);
                        teach2.SetActive(true);
                        Destroy(gameObject, 1);
                    }
                }
            }
        }
    }
}
