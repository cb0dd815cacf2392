/*
 * Flies a projectile to a target along a random three-point iTween curve, then drops an ice block
 * on the target and freezes it. init must run right after spawning: it stores the target, builds
 * the path and starts the tween. When the tween completes it calls stepdone, which always destroys
 * the projectile.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class EN6ShootBall : MonoBehaviour
{
    public GameObject iceblock;
    public AudioClip shoot;
    public AudioClip[] freeze;

    private CharacterBase target;
    private GameObject ori;
    private float x;
    private float z;
    float hit;

    BetterList<Vector3> path=new BetterList<Vector3>();

    void Start()
    {
        

    }

    public void init(CharacterBase tat,float hitblood,bool isright,GameObject oriobj)
    {
        target = tat;
        path.Clear();
        hit = hitblood;
        ori = oriobj;
        path.Add(transform.position);
        if (isright)
        {
            x = UnityEngine.Random.Range(-3f, -1);
        }
        else
        {
            x = UnityEngine.Random.Range(1f,3);
        }

        if (transform.position.z > tat.transform.position.z)
        {
            z = UnityEngine.Random.Range(1f, 3f);
        }
        else
        {
            z = UnityEngine.Random.Range(-3f, -1f);
        }

        // Middle point: x shifted 1 to 3 units (negative when isright), raised 2 to 5 units, and z
        // shifted 1 to 3 units away from the target's side.
        path.Add(new Vector3(transform.position.x + x, transform.position.y + UnityEngine.Random.Range(2f, 5f), transform.position.z + z));
        // The endpoint is fixed at the target's position at init time, so a target that moves
        // afterwards is not followed.
        path.Add(new Vector3(tat.transform.position.x, tat.transform.position.y, tat.transform.position.z));

        iTween.MoveTo(gameObject, iTween.Hash("path", path.ToArray(), "time", UnityEngine.Random.Range(0.25f, 1), "orienttopath", true, "looktime", 0.1f, "easetype", iTween.EaseType.easeInOutCubic, "onComplete", "stepdone", "onCompleteTarget", gameObject));

        NGUITools.PlaySound(shoot);

    }




    IEnumerator stepdone()
    {
        if (target != null)
        {
            Vector3 pos = new Vector3(target.transform.position.x, target.transform.position.y, target.transform.position.z -0.1f);
            GameObject tep = (GameObject)Instantiate(iceblock, pos, Quaternion.identity);
            tep.transform.parent = BattleManager.chacterInbattlePare.transform;


            NGUITools.PlaySound(freeze[UnityEngine.Random.Range(0, freeze.Length)]);
            // After this wait the target is checked again before freeZe(6) is applied.
            yield return new WaitForSeconds(0.2f);
            if (target != null)
            {
                target.freeZe(6);
            }
        }
        Destroy(gameObject);

    }



}
