/*
 * Runs a drag-to-damage hand item. After spawning, init must be called: it saves the starting
 * point, loads the item's attack value, starts the effect and starts a demo loop that sweeps the
 * hand back and forth. While the mouse button or touch is held, Update moves the object under the
 * pointer and damages a character found under it on every frame. On the first press it notifies
 * the source object through doLengque and schedules its own destruction after the given time. It
 * also plays one sound each time the drag direction flips.
 */
using System.Collections;
using UnityEngine;

public class godsfinger : MonoBehaviour
{
    float origx;
    float origy;
    public bool isshiLi = true;
    public tk2dSprite shou;
    bool isdayu = true;
    int maskl;
    
    public ParticleSystem eff;
    GameObject ori;
    int lengquetime;
    float atk;
    
        ItemClass tep;
	void Start()
	{
	}

    /// <summary>
    /// Update uses ori and lengquetime, so this must run before the first press.
    /// </summary>
    public void init(GameObject oriObj,int lengqueTime){
        origx = transform.position.x;
        origy = transform.position.y;
        maskl = 6144;
        StartCoroutine("startDemo");
        eff.Play();
        eff.enableEmission = true;
        ori = oriObj;
        lengquetime = lengqueTime;
        tep = ItemsValues.getData(ItemsEnum.ItemsGodsFinger, Global.getItemsNowLv(ItemsEnum.ItemsGodsFinger));
        atk = tep.attackValue;
    }
    IEnumerator startDemo()
    {
        // Each demo step moves 8–12 units right or left of the origin in 0.2 s and drops 1 more
        // unit each time, down to 4 below. The loop then starts over.
        float newx = Random.Range(origx + 8, origx + 12);
        float newy = origy - 1;
        LeanTween.move(gameObject, new Vector3(newx, newy, 0), 0.2f).setEase(LeanTweenType.easeInOutExpo);
        yield return new WaitForSeconds(.2f);
        newx = Random.Range(origx - 8, origx - 12);
        newy = origy - 2;
        LeanTween.move(gameObject, new Vector3(newx, newy, 0), 0.2f).setEase(LeanTweenType.easeInOutExpo);
        yield return new WaitForSeconds(.2f);
        newx = Random.Range(origx + 8, origx + 12);
        newy = origy - 3;
        LeanTween.move(gameObject, new Vector3(newx, newy, 0), 0.2f).setEase(LeanTweenType.easeInOutExpo);
        yield return new WaitForSeconds(.2f);
        newx = Random.Range(origx - 8, origx - 12);
        newy = origy - 4;
        LeanTween.move(gameObject, new Vector3(newx, newy, 0), 0.2f).setEase(LeanTweenType.easeInOutExpo);
        yield return new WaitForSeconds(.2f);
        StartCoroutine("startDemo");
    }
    Vector3 newpos;
    Vector3 lastpos;
    /// <summary>
    /// 检测手指移动.
    /// </summary>
    void Update()
    {
        if(Input.GetMouseButton(0)){
            if(isshiLi){
                // Runs only on the first press: the source is told once, and a single destruction
                // timer is set.
                ori.SendMessage("doLengque");
                Destroy(gameObject, lengquetime);
                isshiLi = false;
            }
            StopCoroutine("startDemo");
            // The demo hand sprite is removed as soon as the player takes over.
            Destroy(shou);
            newpos = BattleManager.battleCam.ScreenToWorldPoint(Input.mousePosition);
            newpos.z = 0;
            transform.position = newpos;
            newpos.z = - 100;
            // Positions are compared as truncated integers, so the pointer must cross a whole unit
            // before a new direction counts. isdayu makes each sound play once per direction
            // change.
            if((int)newpos.x > (int)lastpos.x){
                if(isdayu){
                    isdayu = false;
                    NGUITools.PlaySound(AudioSourceScript.Audiolib.swipeEffSd[0],0.6f);
                }
            }else if((int)newpos.x < (int)lastpos.x){
                if (isdayu == false)
                {
                    isdayu = true;
                    NGUITools.PlaySound(AudioSourceScript.Audiolib.swipeEffSd[1], 0.6f);
                }
            }
            lastpos = newpos;
            RaycastHit hit;
            // The ray starts at z = -100 and is cast 500 units forward, so it passes through
            // characters lying near z = 0.
            if(Physics.Raycast(newpos, Vector3.forward,out hit,500, maskl)){
                // A hit counts only if the character's origin is within 1 unit vertically of the
                // pointer.
                if(Mathf.Abs(hit.transform.position.y - (newpos.y)) < 1){
                    CharacterBase cbase = hit.collider.GetComponent<CharacterBase>();
                    if(cbase != null){
                        float damage = atk;
                        // Gates take 10% of the damage: with atk 50 a gate takes 5. Damage repeats
                        // on every frame the pointer stays on a target.
                        if(cbase.thisCharacater == Chacter.EGate){
                            damage = atk * 0.1f;
                        }
                        cbase.beAttack(damage,0,Chacter.Camp);
                        AudioSourceScript.Audiolib.playHitSounds(Chacter.ENA,0);
                        iTween.ShakePosition(BattleManager.battleNow.gameObject, new Vector3(.5f, .5f, 0), .2f);
                    }
                }
            }
        }
        
    }
}
