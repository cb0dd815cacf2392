/*
 * Drives a rolling boulder item that moves right every frame and, every 0.1 s, scans a short ray
 * ahead for characters, spending a damage budget taken from the item's current level. Targets the
 * budget can kill are finished off and the boulder rolls on. The first target it cannot kill takes
 * whatever budget is left, with a strong camera shake. A target met after the budget is spent gets
 * no damage. Either way an explosion effect spawns and the boulder is destroyed, which also ends
 * the light shake loop started in Start.
 */
using System.Collections;
using UnityEngine;

public class Boulder : MonoBehaviour
{
    private Vector3 raytas;
    private float useattack;
    public GameObject boob;
    public bool isS;
    ItemClass thisdata;
    CharacterBase targt;
    bool isJT;
    /// <summary>
    /// Only colliders on the layers this mask selects are returned by the forward scan.
    /// </summary>
    int layerMask = 6144;
	void Start()
	{
        thisdata = ItemsValues.getData(ItemsEnum.ItemsBoulder, Global.getItemsNowLv(ItemsEnum.ItemsBoulder));
        useattack = thisdata.attackValue;
        // Captured once at Start, so later rotation of this transform does not change the scan
        // direction.
        raytas = transform.right;
        Debug.Log("boulder" + useattack.ToString());
        StartCoroutine(doAttack());
        isJT = false;
        if (Global.SoundEff)
        {
            GetComponent<AudioSource>().Play();
        }
        StartCoroutine("shack");
	}
    IEnumerator doAttack()
    {
        // Reaches only 2 units ahead, so a character is damaged only when the boulder is almost
        // touching it.
        RaycastHit[] hits = Physics.RaycastAll(transform.position, raytas, 2, layerMask);
        foreach (RaycastHit hit in hits)
        {//扫描前方找到的角色

            targt = (CharacterBase)hit.collider.gameObject.GetComponent("CharacterBase");
            // The budget covers the target's HP, so the target takes HP plus defense and the loop
            // moves on. Example: a budget of 100 against HP 30 and defense 10 deals 40 and leaves
            // 60. A next target with HP 80 then takes 60 through the branch below. Subtracting
            // defense can push the budget below zero, which sends the next hit to the final
            // branch.
            if (targt.HPValue <= useattack && useattack > 0)
            {
                useattack = useattack - (targt.HPValue+targt.defenseValue);
                targt.beAttack((targt.HPValue+targt.defenseValue), 0, Chacter.Camp);
               
            }
            else if (useattack > 0)
            {
                targt.beAttack(useattack, 0, Chacter.Camp);
                useattack = 0;
                GameObject boom = (GameObject)Instantiate(boob, new Vector3(transform.position.x, transform.position.y + 5, transform.position.z - 1), Quaternion.identity);
                Destroy(boom, 3);
                if(Global.SoundEff){
                    NGUITools.PlaySound(AudioSourceScript.Audiolib.boulderBoomSd);
                }
                iTween.ShakePosition(BattleManager.battleNow.gameObject, new Vector3(.5f, .5f, 0), 1f);
                Destroy(gameObject);
                yield break;
            }
            else
            {
                GameObject boom = (GameObject)Instantiate(boob, new Vector3(transform.position.x, transform.position.y + 5, transform.position.z - 1), Quaternion.identity);
                if (Global.SoundEff)
                {
                    NGUITools.PlaySound(AudioSourceScript.Audiolib.boulderBoomSd);
                }
                Destroy(boom, 3);
                Destroy(gameObject);
                yield break;
            }
            
        }
        // Nothing stopped the boulder on this scan, so wait 0.1 s and start a new scan; the budget
        // spent so far carries over.
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(doAttack());
    }
    IEnumerator shack()
    {
        // Gives a light shake at random 0.2–0.6 s intervals for as long as the boulder exists.
        yield return new WaitForSeconds(UnityEngine.Random.Range(0.2f, 0.6f));
        iTween.ShakePosition(BattleManager.battleNow.gameObject, new Vector3(.2f, .2f, 0), 1f);
        StartCoroutine("shack");
    }
    void Update()
    {
        // Moves 5 units per second along the local x axis, independent of frame rate.
        transform.Translate(new Vector3(5, 0, 0) * Time.deltaTime);
    }
}
