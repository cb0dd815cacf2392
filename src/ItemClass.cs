/*
 * Holds one item's stats for one level. Fields such as attackValue, stime, unlockwv and useCoins
 * are read by the shop and battle scripts. The constructor assigns them as given, with optional
 * values defaulting to 0.
 */
using UnityEngine;

public class ItemClass
{

    public float attackValue;
    public float stime;
    public float lengTime;
    public int NeedCoins;
    public int unlockwv;
    public int useCoins;
    public int MAXLV;
    public ItemClass(float ATK,float Stime,float lengtime,int needCoins = 0,int unlock = 0,int usecoins = 0,int MAXLv = 0)
    {
        attackValue = ATK;
        stime = Stime;
        lengTime = lengtime;
        NeedCoins = needCoins;
        unlockwv = unlock;
        useCoins = usecoins;
        MAXLV = MAXLv;
    }
}
