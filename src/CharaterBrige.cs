/*
 * Connects a character's Spine animation events to the game logic in CharacterBase. Start
 * subscribes to the skeleton's event stream, and Event routes each named event to an attack, an
 * end-of-attack decision or a sound, passing along the event's integer value. Attack and sound
 * behaviour branch on the character type: some types get their own routines, and bosses 1 and 4
 * pause idle before acting again. A watchdog coroutine checks every 2 seconds and puts a living
 * character back to walking if its main animation track has stopped.
 */
using System.Collections;
using System;
using UnityEngine;
using Spine;

public class CharaterBrige : MonoBehaviour
{
    public CharacterBase chacterBase;
    #region 帧事件
    void Start()
    {
        // Subscribing once in Start means every later animation event on this skeleton reaches
        // Event, so chacterBase and its anima must already be assigned.
        chacterBase.anima.state.Event += Event;
        StartCoroutine("checkIsFrozen");
    }
    /// <summary>
    /// 检测冰冻非正常状态
    /// </summary>
    IEnumerator checkIsFrozen()
    {
        while (true){
            yield return new WaitForSeconds(2);
            // Track 0 holding no animation while the character is alive means it would otherwise
            // stand still, so walking is forced.
            if(chacterBase.anima.state.GetCurrent(0) == null && !chacterBase.isdeath){
                chacterBase._CharecterStates = CStates.Walking;
            }
        }
    }
    public void Event(Spine.AnimationState state, int trackIndex, Spine.Event e)
    {
        // Events are matched by their string form; the integer payload carries the critical flag
        // for attacks and the sound flag for playSd.
        if (e.ToString() == "aniAttack")
        {
            this.aniAttack(e.Int);
        }
        else if (e.ToString() == "aniAttackend")
        {
            this.aniAttackend();
        }
        else if (e.ToString() == "playSd")
        {
            this.playSd(e.Int);
        }
    }

    #region 攻击
    public void aniAttack(int iscri = 0)
    {
        
		
        // Archers and ENE share the archer attack.
        if (chacterBase.thisCharacater == Chacter.Archers || chacterBase.thisCharacater == Chacter.ENE)
        {
            chacterBase.ArchersAttack();
        }
        else if (chacterBase.thisCharacater == Chacter.Warlock || chacterBase.thisCharacater == Chacter.ENG || chacterBase.thisCharacater == Chacter.ENboss3)
        {
            // Warlock, ENG and ENboss3 all run the blood-adding action; ENboss3 also plays a sound
            // and cycles its effect through boss3Atk.
            chacterBase.WarlockAddBlood();
            if(chacterBase.thisCharacater == Chacter.ENboss3){
                NGUITools.PlaySound(AudioSourceScript.Audiolib.ENbaojiSd[12]);
                StartCoroutine("boss3Atk");
            }
            
        }
        else if (chacterBase.thisCharacater == Chacter.Wizards)
        {
            StartCoroutine(chacterBase.WizardsAttack());

        }
        else if (chacterBase.thisCharacater == Chacter.ENH)
        {
            StartCoroutine(chacterBase.ENHAttack());
        }
        else if (chacterBase.thisCharacater == Chacter.ENJ)
        {
            chacterBase.ENJAttack();

        }
        #region boss1
        else if (chacterBase.thisCharacater == Chacter.ENboss1)
        {
            // Only a critical event (1) triggers boss 1's slam. Any other value uses the common
            // attack.
            if (iscri == 1)
            {
                NGUITools.PlaySound(AudioSourceScript.Audiolib.ENboss1Sd[2]);
                // Every character hit along the attack ray within attack distance takes a flat 10
                // damage and the hit reaction, whatever its HP.
                RaycastHit[] hits = Physics.RaycastAll(transform.position, chacterBase.raytas, chacterBase.AttackDistance, chacterBase.FindLayer);
                foreach (RaycastHit hit in hits)
                {
                    CharacterBase cb = hit.collider.gameObject.GetComponent<CharacterBase>();
                    if (cb != null)
                    {
                        cb.beAttack(10, 0, Chacter.ENboss1);
                        cb.behit(true, 10);
                    }
                }
				iTween.ShakePosition(BattleManager.battleNow.gameObject, new Vector3(0.8f, 0.8f, 0f), 1.5f);
                // Spawns a copy of the archer arrow object at the boss's position with a fixed
                // tilt, shown for 5 s.
                GameObject arrow = (GameObject)Instantiate(chacterBase.ArchersJian, this.transform.position, Quaternion.Euler(67.54697f, -0.00001525879f, 0f));
                arrow.SetActive(true);
                Destroy(arrow, 5f);
                StartCoroutine(GetComponent<boss1>().seyes());
            }
            else
            {
                chacterBase.Attack(iscri);
            }

        }
        
        #endregion
        else
        {
            chacterBase.Attack(iscri);
        }
    }
    IEnumerator boss3Atk()
    {
        // The effect is stopped and then replayed after 0.4 s so it restarts with each attack. If
        // the boss has died meanwhile, it stays stopped.
        chacterBase.enboss3Eff.Stop(true);
        yield return new WaitForSeconds(0.4f);
        if(chacterBase.checkisAlive()){
            chacterBase.enboss3Eff.Play(true);
        }else{
            chacterBase.enboss3Eff.Stop(true);
        }
    }
    public void aniAttackend()
    {
        //停顿后开始行走
        if(chacterBase.thisCharacater == Chacter.ENboss1 || chacterBase.thisCharacater == Chacter.ENboss4){
            // Stopping by name first keeps only one doidle running when attack ends come close
            // together.
            StopCoroutine("doidle");
            StartCoroutine("doidle");
        }else if(chacterBase.doCatchemeny()){
            chacterBase.doAttackAnima();
        }else if (chacterBase.thisCharacater != Chacter.Warlock)
        {
            chacterBase._CharecterStates = CStates.Walking;
        }
    }
    IEnumerator doidle()
    {
        chacterBase._CharecterStates = CStates.Idle;
        if (chacterBase.thisCharacater == Chacter.ENboss4)
        {
            // Boss 4 rests 5–10 s between attacks; boss 1 rests 1–3 s.
            yield return new WaitForSeconds(UnityEngine.Random.Range(5f, 10f));
        }
        else
        {
            yield return new WaitForSeconds(UnityEngine.Random.Range(1f, 3f));
        }
        // The character may die while idling, so it is checked before choosing between attacking
        // and walking.
        if (chacterBase.isdeath == false)
        {
            if (chacterBase.doCatchemeny())
            {
                chacterBase.doAttackAnima();
            }
            else if (chacterBase.thisCharacater != Chacter.Warlock)
            {
                chacterBase._CharecterStates = CStates.Walking;
            }
        }

    }
    #endregion
    #region 播放攻击音效
    public void playSd(int flag = 0)
    {
        // Only flag 0 does anything; events with any other integer are ignored.
        if (flag == 0)
        {
            #region P级
            if (chacterBase.thisCharacater == Chacter.Peasants)
            {
                NGUITools.PlaySound(AudioSourceScript.Audiolib.PeasantsbeHitSd[2]);
            }
            else if (chacterBase.thisCharacater == Chacter.Swordsmen)
            {
                NGUITools.PlaySound(AudioSourceScript.Audiolib.SwordsmenbeHitSd[3]);
            }
            else if (chacterBase.thisCharacater == Chacter.SergeantSwordsmen)
            {
                NGUITools.PlaySound(AudioSourceScript.Audiolib.ENbaojiSd[3]);
            }
            else if (chacterBase.thisCharacater == Chacter.ENA || chacterBase.thisCharacater == Chacter.ENA1)
            {
                NGUITools.PlaySound(AudioSourceScript.Audiolib.ENAHitSd[2]);
            }
            else if (chacterBase.thisCharacater == Chacter.ENB || chacterBase.thisCharacater == Chacter.ENB1)
            {
                NGUITools.PlaySound(AudioSourceScript.Audiolib.ENbaojiSd[0]);
            }
            else if (chacterBase.thisCharacater == Chacter.ENC)
            {
                NGUITools.PlaySound(AudioSourceScript.Audiolib.ENbaojiSd[1]);
            }
            else if (chacterBase.thisCharacater == Chacter.ENC1)
            {
                NGUITools.PlaySound(AudioSourceScript.Audiolib.ENbaojiSd[2]);
            }
            else if (chacterBase.thisCharacater == Chacter.EagleWarrior)
            {
                NGUITools.PlaySound(AudioSourceScript.Audiolib.ENbaojiSd[4]);
            }
            else if (chacterBase.thisCharacater == Chacter.Pikemen)
            {
                NGUITools.PlaySound(AudioSourceScript.Audiolib.ENbaojiSd[5]);
            }
            else if (chacterBase.thisCharacater == Chacter.ArmouredSwordsmen)
            {
                NGUITools.PlaySound(AudioSourceScript.Audiolib.ENbaojiSd[6]);
            }
            else if (chacterBase.thisCharacater == Chacter.Warlock)
            {
                NGUITools.PlaySound(AudioSourceScript.Audiolib.ENbaojiSd[7]);
            }
            else if (chacterBase.thisCharacater == Chacter.FeudalKnights)
            {
                NGUITools.PlaySound(AudioSourceScript.Audiolib.ENbaojiSd[8]);
            }
            else if (chacterBase.thisCharacater == Chacter.RoyalKnights)
            {
                NGUITools.PlaySound(AudioSourceScript.Audiolib.ENbaojiSd[9]);
            }
            else if (chacterBase.thisCharacater == Chacter.Wizards)//构建魔法球
            {
                // The Wizard's cue spawns its magic-ball effect instead of playing a sound.
                GameObject newob = CFX_SpawnSystem.GetNextObject(Global.wizardsBallEff,true);
                Vector3 vec;
                // Teams A and B place the ball 2.15 units to the right. Every other team places it
                // 2.0 units to the left, at the same height and depth.
                if (chacterBase.thisTeam == TeamEnum.A || chacterBase.thisTeam == TeamEnum.B)
                {
                    vec = new Vector3(transform.position.x + 2.15f, transform.position.y + 3.16f, transform.position.z - 1);
                }
                else
                {
                    vec = new Vector3(transform.position.x - 2.0f, transform.position.y + 3.16f, transform.position.z - 1);
                }
                newob.transform.position = vec;
                // Parented under the battle's character container, so the ball follows that
                // container and not the wizard.
                newob.transform.parent = BattleManager.chacterInbattlePare.transform;
            }
            else if (chacterBase.thisCharacater == Chacter.RoyalGuards)
            {
                NGUITools.PlaySound(AudioSourceScript.Audiolib.ENbaojiSd[10]);
            }
            else if (chacterBase.thisCharacater == Chacter.END)
            {
                NGUITools.PlaySound(AudioSourceScript.Audiolib.ENbaojiSd[11]);
            }
            else if (chacterBase.thisCharacater == Chacter.ENG)
            {
                NGUITools.PlaySound(AudioSourceScript.Audiolib.ENbaojiSd[12]);
            }
            else if (chacterBase.thisCharacater == Chacter.ENF)
            {
                NGUITools.PlaySound(AudioSourceScript.Audiolib.ENbaojiSd[13]);
            }
            else if (chacterBase.thisCharacater == Chacter.ENI)
            {
                NGUITools.PlaySound(AudioSourceScript.Audiolib.ENbaojiSd[14]);
            }
            else if (chacterBase.thisCharacater == Chacter.ENboss1)
            {
                NGUITools.PlaySound(AudioSourceScript.Audiolib.ENboss1Sd[1]);
            }
            else if (chacterBase.thisCharacater == Chacter.ENboss4)
            {
                NGUITools.PlaySound(AudioSourceScript.Audiolib.ENboss4Sd[1]);
            }
            #endregion
        }
    }
    #endregion

    #endregion
}
