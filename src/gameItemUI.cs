/*
 * Labels the counter MOVES or TIME according to the game mode and adds a green copy of the label.
 * Every 0.8 seconds it checks how close the player is to the limit. Near the limit it flashes a
 * red copy of the counter, which grows to three times its size and fades out over about half a
 * second.
 */
using UnityEngine;
using System.Collections;

public class gameItemUI : MonoBehaviour
{
    public tk2dTextMesh movesTxtObject;
    public tk2dTextMesh tit;
    private tk2dTextMesh teptxt;


    // Use this for initialization
    void Start()
    {
        StartCoroutine("CheckMoves");
        if (JMFUtils.wc.isMaxMovesGame)
        {
            tit.text = "MOVES";
        }
        else if (JMFUtils.wc.isTimerGame)
        {
            tit.text = "TIME";
        }
        // The copy is parented to the label at a small fixed offset and tinted green, giving a
        // second layer that moves with the label.
        GameObject jingying3 = GameObject.Instantiate(tit.gameObject) as GameObject;
        jingying3.transform.parent = tit.transform;
        jingying3.transform.localPosition = new Vector3(0.06769061f, -0.0700016f, 0.1000004f);
        tk2dTextMesh copyText=jingying3.GetComponent<tk2dTextMesh>();
        copyText.color=new Color32(152, 176, 0, 255);

    }

    IEnumerator CheckMoves()
    {
        yield return new WaitForSeconds(0.8f);

        if (JMFUtils.wc.isMaxMovesGame)
        {
            // Flashes at five or fewer moves left: 20 allowed and 16 used leave 4, so the flash
            // fires. Timer mode flashes at ten seconds or less.
            if (JMFUtils.wc.allowedMoves - JMFUtils.gm.moves <= 5)
            {
                Vector3 npos = new Vector3(movesTxtObject.transform.position.x, movesTxtObject.transform.position.y, movesTxtObject.transform.position.z + 0.2f);
                // No flash is spawned while the counter carries an iTween component.
                if (movesTxtObject.gameObject.GetComponent<iTween>() == null)
                {
                    GameObject newobj = (GameObject)Instantiate(movesTxtObject.gameObject, npos, Quaternion.identity);
                    teptxt = newobj.GetComponent<tk2dTextMesh>();
                    teptxt.color = Color.red;
                    LeanTween.scale(newobj, new Vector3(3, 3, 1), 0.5f);
                    // doalpha1 fades the last copy stored in teptxt over 0.46 seconds, just before
                    // Destroy removes it at 0.5.
                    iTween.ValueTo(gameObject, iTween.Hash("from", 1f, "to", 0f, "time", 0.46f, "onupdate", "doalpha1", "EaseType", "easeOutCubic"));
                    Destroy(newobj, 0.5f);
                }
            }
        }
        else if (JMFUtils.wc.isTimerGame)
        {
            if (JMFUtils.wc.TimeGiven - JMFUtils.wc.timeKeeper <= 10f)
            {
                Vector3 npos = new Vector3(movesTxtObject.transform.position.x, movesTxtObject.transform.position.y, movesTxtObject.transform.position.z + 0.2f);
                if (movesTxtObject.gameObject.GetComponent<iTween>() == null)
                {
                    GameObject newobj = (GameObject)Instantiate(movesTxtObject.gameObject, npos, Quaternion.identity);
                    teptxt = newobj.GetComponent<tk2dTextMesh>();
                    teptxt.color = Color.red;
                    LeanTween.scale(newobj, new Vector3(3, 3, 1), 0.5f);
                    iTween.ValueTo(gameObject, iTween.Hash("from", 1f, "to", 0f, "time", 0.46f, "onupdate", "doalpha1", "EaseType", "easeOutCubic"));
                    Destroy(newobj, 0.5f);
                }
            }
        }
        

        // Because it restarts itself, the check keeps looping for the object's whole lifetime.
        StartCoroutine("CheckMoves");
    }

    void doalpha1(float val)
    {
        teptxt.color = new Color(teptxt.color.r, teptxt.color.g, teptxt.color.b, val);
    }
}
