/*
 * Animates an object after it spawns, choosing by name. A Coins object rises, drops back and is
 * destroyed. Any other object hops up, then flies to BattleManager.startpos, or is destroyed if
 * that is null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class doJump:MonoBehaviour
{
    // Use this for initialization
    private void Start()
    {
        // Instantiated copies carry a (Clone) suffix, which would make the Coins check fail
        // without this.
        name = name.Replace("(Clone)", string.Empty);
        if (name != "Coins")
        {
            StartCoroutine(dieb());
        }
        else
        {
            StartCoroutine(dieb1());
        }
    }

    private IEnumerator dieb()
    {
        yield return new WaitForSeconds(0.18f);
        LeanTween.move(gameObject, new Vector3(transform.position.x + 1f, transform.position.y + 3.6f, transform.position.z), 0.2f).setEase(LeanTweenType.easeInBack);
        yield return new WaitForSeconds(0.2f);
        if (BattleManager.startpos != null)
        {
            LeanTween.move(gameObject, BattleManager.startpos.transform.position, 0.68f).setEase(LeanTweenType.easeInBack);
        }
        else
        {
            Destroy(gameObject);
        }
    }

    private IEnumerator dieb1()
    {
        LeanTween.move(gameObject, new Vector3(transform.position.x, transform.position.y + 10f, transform.position.z), 0.3f).setEase(LeanTweenType.easeInCirc);
        yield return new WaitForSeconds(0.6f);
        // Reads the position after the 10-unit rise, so the drop ends 5 units above the start.
        LeanTween.move(gameObject, new Vector3(transform.position.x, transform.position.y - 5f, transform.position.z), 0.3f);
        yield return new WaitForSeconds(0.2f);
        Destroy(gameObject);
    }
}
