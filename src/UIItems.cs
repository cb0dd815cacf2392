/*
 * Drives one in-battle item button. It shows the item's icon and stored count; on a tap it spends
 * one unit, triggers the item's effect and runs a cooldown shown by the clipped overlay zhe. Start
 * loads the item's level data and hides the button when its unlock wave is above
 * Global.LevelUnlock. canuse gates taps: it is cleared on use and set again by lengquedone, or
 * left false once the count reaches zero. Three of the effects act on CharacterBase objects whose
 * mylayer is 1024 and spawn a visual prefab above the current battle.
 */
using UnityEngine;

public class UIItems : MonoBehaviour
{
    public ItemsEnum thisItem;
    public tk2dSprite ico;
    public tk2dTextMesh cot;
    public tk2dClippedSprite zhe;
    bool canuse;
    /// <summary>
    /// 金手指
    /// </summary>
    public GameObject godfinger;
    /// <summary>
    /// 号角
    /// </summary>
    public GameObject bulge;
    public GameObject souls;
    /// <summary>
    /// 眷依光环(恢复力) 
    /// </summary>
    public GameObject heart;
    public GameObject boulder;
    ItemClass thisdata;
    int Lv;
    /// <summary>
    /// Cooldown length in seconds; it stays 1 unless Start loads lengTime for an unlocked item.
    /// </summary>
    float lengqueTIme=1;
    // Use this for initialization
    void Start()
    {
        ico.SetSprite("ico" + thisItem.ToString());
        cot.text = Global.GetItems10(thisItem);
        canuse = true;
        // checkCount runs before the data is loaded, so an empty stock already shows the full
        // overlay and blocks taps.
        checkCount();

        Lv = Global.getItemsNowLv(thisItem);
        thisdata = ItemsValues.getData(thisItem, Lv);
        if (thisdata.unlockwv <= Global.LevelUnlock)
        {
            lengqueTIme = thisdata.lengTime;
        }
        else
        {
            canuse = false;
            ico.SetSprite("lock");
            gameObject.SetActive(false);
        }
    }

    public void OClick()
    {
        // A tap is ignored during the cooldown, with no stock, after the stage ends, or while the
        // game is paused.
        if (canuse && checkCount() && !waveDonetit.StageOver&&!pausedUI.ispaused)
        {
            canuse = false;
            // Covers the icon fully; doalpha later shrinks this overlay during the cooldown.
            zhe.ClipRect = new Rect(0, 0, 1f, 1f);
            Global.AddItemsCount(thisItem, -1);
            switch (thisItem)
            {
                case ItemsEnum.ItemsGodsFinger:
                    NGUITools.PlaySound(Global.ADO_menuMagic);
                    godsfinger gs = ((GameObject)Instantiate(godfinger)).GetComponent<godsfinger>();
                    Vector3 npos = new Vector3(0, (BattleManager.battleNow).transform.position.y + 15.5f, 0);
                    gs.transform.position = npos;
                    // Passes this GameObject and the cooldown cut to an int; doLengque is not
                    // called for this case.
                    gs.init(gameObject,(int)lengqueTIme);
                    break;
                case ItemsEnum.ItemsBugle:
                    doBugle();
                    doLengque();
                    break;
                case ItemsEnum.ItemsHeartOfAngel:
                    HeartOfAngel();
                    doLengque();
                    break;
                case ItemsEnum.ItemsSpartansouls:
                    doSpartansouls();
                    doLengque();
                    break;
                case ItemsEnum.ItemsBoulder:
                    doItemsBoulder();
                    doLengque();
                    break;
            }
            
        }

    }
    void doItemsBoulder()
    {
        GameObject boulderob = (GameObject)Instantiate(boulder, new Vector3(-50, 50, 0), Quaternion.identity);
        boulderob.transform.position = new Vector3(BattleManager.startpos.transform.position.x, 1000, 100);
        boulderob.transform.parent = BattleManager.chacterInbattlePare.transform;
        float randomY = UnityEngine.Random.Range(41.9f, 46.7f);

        // Depth follows height in a straight line: y 41.9 gives z 1.75, y 44.3 gives 0.5 * 28.25 +
        // 1.75 = 15.875, and y 46.7 gives about 30.
        Vector3 localpos = new Vector3(boulderob.transform.localPosition.x, randomY, ((((randomY - 41.9f) / 4.799999f) * 28.25f) + 1.75f));
        boulderob.transform.localPosition = localpos;   
    }
    void HeartOfAngel()
    {
        NGUITools.PlaySound(AudioSourceScript.Audiolib.HeartofangelSd);
        CharacterBase[] obs = (CharacterBase[])FindObjectsOfType(typeof(CharacterBase));
        foreach (CharacterBase ob in obs)
        {
            if (ob.mylayer == 1024)
            {
                if (ob.checkisAlive())
                {
                    if (ob.HPValue < ob.HPValueBase)
                    {
                        // attackValue is used as a percentage of base HP and sent as a negative
                        // amount: a base of 200 and a value of 30 give -60. Only wounded, living
                        // characters are affected.
                        float backValue = ob.HPValueBase * thisdata.attackValue * 0.01f * -1;
                        ob.beAttack(backValue, 0, Chacter.Camp);
                    }
                }
            }
        }
        GameObject Hertof = (GameObject)Instantiate(heart);
        Vector3 npos = new Vector3(0, (BattleManager.battleNow).transform.position.y + 25.5f, 0);
        Hertof.transform.position = npos;
    }
    void doSpartansouls()
    {
        NGUITools.PlaySound(AudioSourceScript.Audiolib.spartansoulsSd);
        CharacterBase[] obs = (CharacterBase[])FindObjectsOfType(typeof(CharacterBase));
        foreach (CharacterBase ob in obs)
        {
            if (ob.mylayer == 1024)
            {
                // Unlike HeartOfAngel, this effect and doBugle skip Chacter.Camp characters and
                // pass attackValue with stime cut to an int.
                if (ob.thisCharacater != Chacter.Camp)
                {
                    if (ob.checkisAlive())
                    {
                        ob.DoitmSpartanSouls(thisdata.attackValue, (int)thisdata.stime);
                    }
                }
            }
        }
        GameObject da = (GameObject)Instantiate(souls);
        Vector3 npos = new Vector3(0, (BattleManager.battleNow).transform.position.y + 25.5f, 0);
        da.transform.position = npos;
    }

    void doBugle()
    {
        NGUITools.PlaySound(AudioSourceScript.Audiolib.haojiaoSd);
        CharacterBase[] obs = (CharacterBase[])FindObjectsOfType(typeof(CharacterBase));
        foreach (CharacterBase ob in obs)
        {
            if (ob.mylayer == 1024)
            {
                if (ob.thisCharacater != Chacter.Camp)
                {
                    if (ob.checkisAlive())
                    {
                        ob.DoitmFlurry(thisdata.attackValue, (int)thisdata.stime);
                    }
                }
            }
        }
        GameObject da = (GameObject)Instantiate(bulge);
        Vector3 npos = new Vector3(0, (BattleManager.battleNow).transform.position.y + 25.5f, 0);
        da.transform.position = npos;
        
    }

    void doLengque()
    {
        // The count is read again after AddItemsCount. With none left, no cooldown starts, so
        // canuse stays false and the overlay stays full.
        int nc = int.Parse(Global.GetItems10(thisItem)); 
        cot.text = nc.ToString();
        if (nc > 0)
        {
            // iTween calls doalpha and lengquedone by name on this GameObject, so renaming either
            // one stops the cooldown from working.
            iTween.ValueTo(gameObject, iTween.Hash("from",1f, "to", 0f, "time", lengqueTIme, "onupdate", "doalpha","oncomplete","lengquedone"));
        }
    }
    void lengquedone()
    { 
        canuse = true;
    }
    void doalpha(float val)
    {
        zhe.ClipRect = new Rect(0, 0, 1f, val);
    }

    bool checkCount()
    {
        bool returnb=false;
        // GetItems10 returns text, and int.Parse throws if that text is not a plain integer.
        if (int.Parse(Global.GetItems10(thisItem)) > 0)
        {
            returnb = true;
        }
        else
        {
            canuse = false;
            zhe.ClipRect = new Rect(0, 0, 1f, 1f);
        }
        return returnb;
    }
    // Update is called once per frame
    void Update()
    {
    }
}
