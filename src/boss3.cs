/*
 * Plays one opening animation for a boss: 3 s after start, if the character is alive, it sets the
 * start state and plays its sound 0.2 s later.
 */
using UnityEngine;
using System.Collections;

public class boss3 : MonoBehaviour
{
    public CharacterBase chacterBase;

    // Use this for initialization  
    void Start()
    {

        StartCoroutine(stt());
     
    }

    IEnumerator stt()
    {
        yield return new WaitForSeconds(3);
        if (!chacterBase.isdeath)
        {
            chacterBase._CharecterStates = CStates.start;
            yield return new WaitForSeconds(0.2f);
            NGUITools.PlaySound(AudioSourceScript.Audiolib.ENboss3Sd[0]);
            yield return new WaitForSeconds(0.5f);

           
        }
    }

    void Update()
    {
        
    }

 

}
