/// <summary>
/// Declares upgrade menu sections, army stat upgrade titles and animation kinds; the first two use
/// implicit numbering, while the animation kinds have explicit values zero to eighteen.
/// </summary>
public enum UpgradeMenuenum
    {
        Army,
        Camp,
        Items
    }




    public enum UpgradeArmyTitEnmu { ATK,
        DEF,
        HP,
        SPD,
        CRI,
        Heal,
        SPDAdd,
        ATKAdd
    ,
        Coins}




public enum animType
{
    GLOBALDESTROY = 0,
    NOMOREMOVES = 1,
    ARROWH = 2,
    ARROWV = 3,
    ARROWVH = 4,
    ARROWTX = 5,
    STAR = 6,
    RAINBOW = 7,
    BOMB = 8,
    ROCKHIT = 9,
    LOCKHIT = 10,
    ICEHIT = 11,
    SHADEHIT = 12,
    CONVERTSPEC = 13,
    TREASURECOLLECTED = 14,
    HEBIN =15,
    XIAOCHU=16,
    GROW=17,
    MOSSHIT=18
}
