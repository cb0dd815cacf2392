/*
 * Animates a boss face: a mouth that flaps by tweening its local y, and eyes that can be hidden
 * briefly. Start turns both parts for teams C and D and records the mouth's resting y. It then
 * plays one opening roar after 2 s and starts the ramhaojiao loop, which repeats roars at random.
 */
using UnityEngine;
using System;
using System.Collections;

public class boss1 : MonoBehaviour
{

    public CharacterBase chacterBase;

    public GameObject mouth;
    public GameObject eyes;

    float mouthY;

    // Use this for initialization  

    void Start()
    {
        if (chacterBase.thisTeam == TeamEnum.C||chacterBase.thisTeam==TeamEnum.D)
        {
            mouth.transform.localRotation = Quaternion.Euler(new Vector3(0,0,-90));
            mouth.transform.localPosition = new Vector3(-0.3f, -0.38f, 0.01f);


            eyes.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -90));
            eyes.transform.localPosition = new Vector3(0.48f, -0.39f, 0.01f);
        }
        // This is read after the team adjustment, so open and close tween to absolute targets
        // around the final rest y and repeated flaps do not drift.
        mouthY= mouth.transform.localPosition.y;
        StartCoroutine(stt());

        StartCoroutine(ramhaojiao(0f));
    }

    IEnumerator stt()
    {
        yield return new WaitForSeconds(2);
        if (!chacterBase.isdeath)
        {
            chacterBase._CharecterStates = CStates.start;
            StartCoroutine("shanmouth");

            NGUITools.PlaySound(AudioSourceScript.Audiolib.ENboss1Sd[0]);
            yield return new WaitForSeconds(.6f);
            NGUITools.PlaySound(AudioSourceScript.Audiolib.ENboss1Sd[0]);
        }
    }

    /// <summary>
    /// Two open/close cycles 0.15 s apart; each tween takes 0.1 s, so it finishes before the next
    /// one starts.
    /// </summary>
    IEnumerator shanmouth()
    {
        openmouth();
        yield return new WaitForSeconds(0.15f);
        closeMouth();
        yield return new WaitForSeconds(0.15f);
        openmouth();
        yield return new WaitForSeconds(0.15f);
        closeMouth();
    }

    public IEnumerator seyes()
    {
        eyes.SetActive(false);
        yield return new WaitForSeconds(0.5f);
        eyes.SetActive(true);
    }

    public void openmouth()
    {      
        LeanTween.moveLocalY(mouth, mouthY-0.15f, 0.1f);
    }

    public void closeMouth()
    {      
        LeanTween.moveLocalY(mouth, mouthY, 0.1f);
    }

    IEnumerator ramhaojiao(float delay)
    {
        // Integer Range gives 3, 4 or 5 s before the delay is added.
        yield return new WaitForSeconds((UnityEngine.Random.Range(3, 6))+delay);
        // The 0 to 9 roll passes on 0 to 3, giving 4-in-10 odds, and a roar starts only while the
        // character is idle or walking.
        if (!chacterBase.isdeath && UnityEngine.Random.Range(0, 10) <= 3)
        {

            if (chacterBase._CharecterStates==CStates.Idle || chacterBase._CharecterStates == CStates.Walking)
            {
                chacterBase._CharecterStates = CStates.start;
                StartCoroutine("shanmouth");
                NGUITools.PlaySound(AudioSourceScript.Audiolib.ENboss1Sd[0]);
                yield return new WaitForSeconds(.6f);
                NGUITools.PlaySound(AudioSourceScript.Audiolib.ENboss1Sd[0]);
            }


        }
        StartCoroutine(ramhaojiao(0));
    }



}
