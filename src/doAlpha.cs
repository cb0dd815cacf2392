/*
 * Fades the attached skeleton out: 0.18 s after Start it tweens alpha from 1 to 0 over 0.2 s, with
 * LeanTween calling doalpha1 by its name string.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class doAlpha:MonoBehaviour
{
    private SkeletonAnimation ska;

    private void Start()
    {
        ska = gameObject.GetComponent<SkeletonAnimation>();
        StartCoroutine(dieb());
    }

    private IEnumerator dieb()
    {
        yield return new WaitForSeconds(0.18f);
        LeanTween.value(gameObject, "doalpha1", 1f, 0f, 0.2f);
    }

    private void doalpha1(float val)
    {
        if (ska != null)
        {
            ska.skeleton.A = val;
        }
    }
}
