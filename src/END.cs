/*
 * Drives a boss that, on a repeating timer, drops rocks onto random puzzle-board tiles and turns
 * each hit tile's front panel into another type. Start launches the ramhaojiao loop. Each round
 * may call crat, which picks the tiles and starts one doPanle animation per tile, then waits
 * before telling the board manager the board changed. creatPanlesPos is cleared per crat call, so
 * a tile is picked at most once per round.
 */
using UnityEngine;
using System;
using System.Collections;

public class END : MonoBehaviour
{
    public CharacterBase chacterBase;
    public GameObject panleRock;



    BetterList<Vector2> creatPanlesPos=new BetterList<Vector2>();

    void Start()
    {

        StartCoroutine(ramhaojiao(0f));
    }

  public void  crat()
    {
        creatPanlesPos.Clear();


        // Integer Range excludes the upper bound, so 3 or 4 tiles are picked.
        int aima =  UnityEngine.Random.Range(3, 5);
        for (int i = 0, draws = 0; i < aima && draws < 1000; i++, draws++)
        {

            int x = UnityEngine.Random.Range(JMFUtils.gm.boardWMin, JMFUtils.gm.boardWMax);
            int y = UnityEngine.Random.Range(JMFUtils.gm.boardHMin, JMFUtils.gm.boardHMax);

            // Only a basic tile with an empty front, no suggested piece and not drawn already in
            // this call is taken; otherwise i-- repeats the draw without counting it, up to 1000
            // draws (no such tile may be left).
            if (JMFUtils.gm.board[x, y].panel.pnd is BasicPanel &&
                JMFUtils.gm.board[x, y].panelFront.pnd is EmptyPanel &&
                !JMFUtils.gm.suggestedPieces.Contains(JMFUtils.gm.board[x, y].piece.thisPiece) &&
                !creatPanlesPos.Contains(new Vector2(x, y)))
            {

                creatPanlesPos.Add(new Vector2(x, y));

                StartCoroutine(doPanle(x, y));
            }
            else
            {
                i--;
            }
        }


    
        
       
    }



    IEnumerator doPanle(int x, int y)
    {
        // A random 0 to 0.6 s start staggers the rocks so they do not all land together.
        yield return new WaitForSeconds(UnityEngine.Random.Range(0f, 0.6f));

        GameObject tep = (GameObject)GameObject.Instantiate(panleRock);

        // The boss is seen by the battle camera and the rock by the puzzle camera, so the position
        // is mapped world to screen to world.
        Vector3 bossPos = BattleManager.battleCam.WorldToScreenPoint(transform.position);
        bossPos = Global.PazzleCam.ScreenToWorldPoint(bossPos);

        // 1.2 s equals the 0.7 s rise plus the 0.5 s flight, so the rock disappears as the panel
        // is set.
        GameObject.Destroy(tep, 1.2f);
        tep.transform.position = new Vector3(
                                            bossPos.x- UnityEngine.Random.Range(1f, 2f),
                                            bossPos.y + 1.5f,
                                            -12f);

        tep.transform.localScale = new Vector3(0.2f, 0.2f, 1);

        LeanTween.rotateAround(tep, Vector3.forward, UnityEngine.Random.Range(1000, 3000), 2);

        LeanTween.moveY(tep, bossPos.y + 6f, 0.6f).setEase(LeanTweenType.easeOutBack);

        yield return new WaitForSeconds(0.7f);

        Vector3 newpos = JMFUtils.gm.board[x, y].position;
        LeanTween.move(tep, new Vector3(newpos.x, newpos.y, -12f), 0.5f).setEase(LeanTweenType.easeInOutCirc);
        LeanTween.scale(tep, Vector3.one, 0.5f);

        yield return new WaitForSeconds(0.5f);

        JMFUtils.gm.board[x, y].panelFront.setType(JMFUtils.gm.GetComponent<BoardLayout>().panelScripts[3], 0, true);

        NGUITools.PlaySound(AudioSourceScript.Audiolib.ENboss2Sd[1]);

    }


    IEnumerator ramhaojiao(float delay)
    {
        // Waits 3 or 4 s plus delay, then acts with 7-in-10 odds and only while the board accepts
        // moves.
        yield return new WaitForSeconds(UnityEngine.Random.Range(3,5)+delay);
        if (!chacterBase.isdeath && UnityEngine.Random.Range(0, 10) <= 6&& JMFUtils.gm.canMove)
        {


            chacterBase._CharecterStates = CStates.start;
            yield return new WaitForSeconds(0.6f);
            NGUITools.PlaySound(AudioSourceScript.Audiolib.ENboss2Sd[0]);
            yield return new WaitForSeconds(0.5f);


            crat();

            
            yield return new WaitForSeconds(0.2f);
            NGUITools.PlaySound(AudioSourceScript.Audiolib.ENboss2Sd[2]);
            yield return new WaitForSeconds(0.2f);
            NGUITools.PlaySound(AudioSourceScript.Audiolib.ENboss2Sd[2]);
            yield return new WaitForSeconds(0.2f);
            NGUITools.PlaySound(AudioSourceScript.Audiolib.ENboss2Sd[2]);

            yield return new WaitForSeconds(1.5f);

            // Counting from crat, the last rock lands by 0.6 + 1.2 = 1.8 s and this runs at 0.6 +
            // 1.5 = 2.1 s, so every new panel is in place first.
            JMFUtils.gm.notifyBoardHasChanged();
        }
        // Each round starts the next as a new coroutine and then ends, so rounds keep coming while
        // the object is active.
        StartCoroutine(ramhaojiao(0));
    }


}
