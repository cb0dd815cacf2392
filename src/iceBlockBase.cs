/*
 * Shows an ice block that grows in over 0.68 s, then clips away and destroys itself after 6 s.
 */
using UnityEngine;
using System.Collections;

public class iceBlockBase : MonoBehaviour {

    public tk2dClippedSprite ice;

    void Start ()
    {
        iTween.ValueTo(gameObject, iTween.Hash("from", 0f, "to", 1f, "time", .68f, "onupdate", "doalpha", "EaseType", "easeInOutCubic"));
        Destroy(gameObject, 6);
        // stepdone starts the 0.2 s clip-out at 5.8 s, so it ends exactly at the 6 s Destroy.
        StartCoroutine("stepdone");

    }

    void doalpha(float val)
    {
        ice.ClipRect = new Rect(0, 0, 1, val);
    }

    IEnumerator stepdone()
    {
        yield return new WaitForSeconds(5.8f);
        
        iTween.ValueTo(gameObject, iTween.Hash("from", 0f, "to", 1f, "time", .2f, "onupdate", "doalpha1", "EaseType", "easeInOutCubic"));
    }

    void doalpha1(float val)
    {
        ice.ClipRect = new Rect(0, val, 1, 1);
    }
   
}
