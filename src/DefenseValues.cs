/*
 * Static lookup tables, one list of Vector2 entries per character kind, plus a reader that fetches
 * an entry by level. init fills every list with a fixed run of entries. getData maps a Chacter
 * value to its list, clamps the requested level into that list's index range, and returns the
 * entry with the list's length packed into z. The lists are static and shared by the whole
 * program, so init has to run once before any getData call. On a still-empty list the clamp ends
 * on index 0 and the indexer throws ArgumentOutOfRangeException.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Every member is static and reached through the class name, so the tables are shared and do not
/// belong to any component instance.
/// </summary>
public class DefenseValues : MonoBehaviour {
    /// <summary>
    /// Each list below is one table read by getData: the list index is the level, and the list's
    /// Count is the level count reported in z. init adds entries in ascending order of both
    /// components, so a higher level never returns smaller numbers than a lower one in the same
    /// list.
    /// </summary>
    public static List<Vector2> Peasants = new List<Vector2>();
    public static List<Vector2> Swordsmen = new List<Vector2>();
    public static List<Vector2> Pikemen = new List<Vector2>();
    public static List<Vector2> SergeantSwordsmen = new List<Vector2>();
    public static List<Vector2> Archers = new List<Vector2>();
    public static List<Vector2> EagleWarrior = new List<Vector2>();
    public static List<Vector2> ArmouredSwordsmen = new List<Vector2>();
    public static List<Vector2> Warlock = new List<Vector2>();
    public static List<Vector2> FeudalKnights = new List<Vector2>();
    public static List<Vector2> RoyalKnights = new List<Vector2>();   
    public static List<Vector2> Wizards = new List<Vector2>();
    public static List<Vector2> RoyalGuards = new List<Vector2>();
    /// <summary>
    /// Camp holds a single entry, so every level read for it resolves to index 0.
    /// </summary>
    public static List<Vector2> Camp = new List<Vector2>();
    /// <summary>
    /// Each EN list gets two entries in init, so every level of 1 and above resolves to its second
    /// entry.
    /// </summary>
    public static List<Vector2> ENA = new List<Vector2>();
    public static List<Vector2> ENA1 = new List<Vector2>();
    public static List<Vector2> ENB = new List<Vector2>();
    public static List<Vector2> ENB1 = new List<Vector2>();
    public static List<Vector2> ENC = new List<Vector2>();
    public static List<Vector2> ENC1 = new List<Vector2>();
    public static List<Vector2> END = new List<Vector2>();
    public static List<Vector2> ENE = new List<Vector2>();
    public static List<Vector2> ENF = new List<Vector2>();
    public static List<Vector2> ENG = new List<Vector2>();
    public static List<Vector2> ENH = new List<Vector2>();
    public static List<Vector2> ENI = new List<Vector2>();
    public static List<Vector2> ENJ = new List<Vector2>();
    public static List<Vector2> ENK = new List<Vector2>();
    public static List<Vector2> ENL = new List<Vector2>();
    /// <summary>
    /// Appends without clearing, so a second call doubles every table. Peasants would then hold
    /// eight entries, getData would report 8 in z, and levels 4 to 7 would return the first four
    /// entries again.
    /// </summary>
    public static void init(){
        // These four entries are levels 0 to 3. As in the other four-entry tables, the last
        // entry's y is far larger than the ones before it.
        Peasants.Add(new Vector2(0, 100));
        Peasants.Add(new Vector2(2, 500));
        Peasants.Add(new Vector2(5, 1300));
        Peasants.Add(new Vector2(8, 9999999));

        Swordsmen.Add(new Vector2(2, 200));
        Swordsmen.Add(new Vector2(5, 800));
        Swordsmen.Add(new Vector2(8, 1900));
        // Vector2 stores floats, and these values convert exactly: 9999999 is below 2^24, and
        // 100000000 is 256 times 390625, which is also below 2^24.
        Swordsmen.Add(new Vector2(12, 100000000));

        Pikemen.Add(new Vector2(0, 200));
        Pikemen.Add(new Vector2(1, 600));
        Pikemen.Add(new Vector2(3, 1500));
        Pikemen.Add(new Vector2(6, 9999999));

        // Archers gets the same four entries as Pikemen, but the two are separate lists, so
        // changing one leaves the other as it is.
        Archers.Add(new Vector2(0, 200));
        Archers.Add(new Vector2(1, 600));
        Archers.Add(new Vector2(3, 1500));
        Archers.Add(new Vector2(6, 9999999));

        SergeantSwordsmen.Add(new Vector2(3, 1000));
        SergeantSwordsmen.Add(new Vector2(6, 2500));
        SergeantSwordsmen.Add(new Vector2(10, 5500));
        SergeantSwordsmen.Add(new Vector2(15, 100000000));

        EagleWarrior.Add(new Vector2(5, 1500));
        EagleWarrior.Add(new Vector2(10, 2800));
        EagleWarrior.Add(new Vector2(15, 5600));
        EagleWarrior.Add(new Vector2(20, 100000000));

        Warlock.Add(new Vector2(0, 800));
        Warlock.Add(new Vector2(2, 1900));
        Warlock.Add(new Vector2(5, 4000));
        Warlock.Add(new Vector2(8, 9999999));

        ArmouredSwordsmen.Add(new Vector2(6, 2000));
        ArmouredSwordsmen.Add(new Vector2(10, 5000));
        ArmouredSwordsmen.Add(new Vector2(15, 12000));
        ArmouredSwordsmen.Add(new Vector2(20, 100000000));

        FeudalKnights.Add(new Vector2(3, 2100));
        FeudalKnights.Add(new Vector2(6, 5000));
        FeudalKnights.Add(new Vector2(9, 16000));
        FeudalKnights.Add(new Vector2(12, 999999));


        RoyalGuards.Add(new Vector2(8, 4500));
        RoyalGuards.Add(new Vector2(15, 9200));
        RoyalGuards.Add(new Vector2(22, 22000));
        RoyalGuards.Add(new Vector2(35, 9999999));

        Wizards.Add(new Vector2(0, 1600));
        Wizards.Add(new Vector2(2, 3800));
        Wizards.Add(new Vector2(4, 7500));
        Wizards.Add(new Vector2(6, 9999999));

        RoyalKnights.Add(new Vector2(6,  4500));
        RoyalKnights.Add(new Vector2(10, 9200));
        RoyalKnights.Add(new Vector2(15, 22000));
        RoyalKnights.Add(new Vector2(20, 100000000));

        Camp.Add(new Vector2(0, 0));

        ENA.Add(new Vector2(0, 100));
        ENA.Add(new Vector2(1, 100));

        ENA1.Add(new Vector2(0, 100));
        ENA1.Add(new Vector2(1, 100));

        ENB.Add(new Vector2(2, 100));
        ENB.Add(new Vector2(3, 100));
        // ENB1 matches ENB except for its second entry, whose y is 200 rather than 100.
        ENB1.Add(new Vector2(2, 100));
        ENB1.Add(new Vector2(3, 200));

        ENC.Add(new Vector2(2, 100));
        ENC.Add(new Vector2(3, 100));
        ENC1.Add(new Vector2(2, 100));
        ENC1.Add(new Vector2(3, 100));

        END.Add(new Vector2(2, 100));
        END.Add(new Vector2(3, 100));

        ENE.Add(new Vector2(2, 100));
        ENE.Add(new Vector2(3, 100));

        ENF.Add(new Vector2(2, 100));
        ENF.Add(new Vector2(3, 100));

        ENG.Add(new Vector2(2, 100));
        ENG.Add(new Vector2(3, 100));

        ENH.Add(new Vector2(2, 100));
        ENH.Add(new Vector2(3, 100));

        ENI.Add(new Vector2(2, 100));
        ENI.Add(new Vector2(3, 100));

        ENJ.Add(new Vector2(2, 100));
        ENJ.Add(new Vector2(3, 100));

        ENK.Add(new Vector2(2, 100));
        ENK.Add(new Vector2(3, 100));

        ENL.Add(new Vector2(2, 100));
        ENL.Add(new Vector2(3, 100));

    }
    /// <summary>
    /// Returns the entry of the list chosen by chac at level Lv, with x and y taken from the
    /// Vector2 and z set to the list's Count. Lv is clamped rather than rejected, so after init any
    /// int is accepted. A Chacter value with no case below leaves the result at Vector3.zero. Since
    /// every list filled by init has at least one entry, a matched lookup gives z of at least 1,
    /// and z of 0 means no case matched.
    /// </summary>
    public static Vector3 getData(Chacter chac, int Lv){
        // This zero vector is what the caller gets back when chac matches no case.
        Vector3 x = Vector3.zero;
        switch( chac ){
            case Chacter.Peasants:
                // The top clamp runs first, then the bottom one. For Peasants with Lv 6, Count is
                // 4, so Lv becomes 3 and the result is (8, 9999999, 4). With Lv -2, Lv becomes 0
                // and the result is (0, 100, 4).
                if(Lv > Peasants.Count - 1){ Lv = Peasants.Count - 1; }
                // Running this after the upper clamp also covers an empty list, where the upper
                // clamp has just set Lv to -1.
                if(Lv < 0){ Lv = 0; }
                // Assigning a Vector2 to a Vector3 uses Unity's implicit conversion, which sets z
                // to 0, so z has to be written after this line, not before it.
                x = Peasants[Lv];
                // z carries the list length as a float, so the caller learns the highest valid
                // level (z - 1) from the same call.
                x.z = Peasants.Count;
            break;
            case Chacter.Swordsmen:
                if(Lv > Swordsmen.Count - 1){ Lv = Swordsmen.Count-1; }
                if(Lv < 0){ Lv = 0; }
                x = Swordsmen[Lv];
                x.z = Swordsmen.Count;         
            break;            
            case Chacter.Pikemen:
                if(Lv > Pikemen.Count - 1){ Lv = Pikemen.Count-1; }
                if(Lv < 0){ Lv = 0; }
                x = Pikemen[Lv];
                x.z = Pikemen.Count;                
            break;            
            case Chacter.SergeantSwordsmen:
                if(Lv > SergeantSwordsmen.Count - 1){ Lv = SergeantSwordsmen.Count-1; }
                if(Lv < 0){ Lv = 0; }
                x = SergeantSwordsmen[Lv];
                x.z = SergeantSwordsmen.Count;                
            break;            
            case Chacter.Archers:
                if(Lv > Archers.Count - 1){ Lv = Archers.Count-1; }
                if(Lv < 0){ Lv = 0; }
                x = Archers[Lv];
                x.z = Archers.Count;            
            break;            
            case Chacter.EagleWarrior:
                if(Lv > EagleWarrior.Count - 1){ Lv = EagleWarrior.Count-1; }
                if(Lv < 0){ Lv = 0; }
                x = EagleWarrior[Lv];
                x.z = EagleWarrior.Count;
            break;            
            case Chacter.ArmouredSwordsmen:
                if(Lv > ArmouredSwordsmen.Count - 1){ Lv = ArmouredSwordsmen.Count-1; }
                if(Lv < 0){ Lv = 0; }
                x = ArmouredSwordsmen[Lv];
                x.z = ArmouredSwordsmen.Count;                
            break;            
            case Chacter.Warlock:
                if(Lv > Warlock.Count - 1){ Lv = Warlock.Count-1; }
                if(Lv < 0){ Lv = 0; }
                x = Warlock[Lv];
                x.z = Warlock.Count;                
            break;            
            case Chacter.FeudalKnights:
                if(Lv > FeudalKnights.Count - 1){ Lv = FeudalKnights.Count-1; }
                if(Lv < 0){ Lv = 0; }
                x = FeudalKnights[Lv];
                x.z = FeudalKnights.Count;                
            break;            
            case Chacter.RoyalKnights:
                if(Lv > RoyalKnights.Count - 1){ Lv = RoyalKnights.Count-1; }
                if(Lv < 0){ Lv = 0; }
                x = RoyalKnights[Lv];
                x.z = RoyalKnights.Count;
            break;            
            case Chacter.Wizards:
                if(Lv > Wizards.Count - 1){ Lv = Wizards.Count-1; }
                if(Lv < 0){ Lv = 0; }
                x = Wizards[Lv];
                x.z = Wizards.Count;                
            break;            
            case Chacter.RoyalGuards:
                if(Lv > RoyalGuards.Count - 1){ Lv = RoyalGuards.Count-1; }
                if(Lv < 0){ Lv = 0; }
                x = RoyalGuards[Lv];
                x.z = RoyalGuards.Count;                
            break;            
            // Camp's single entry means every Lv returns (0, 0, 1).
            case Chacter.Camp:
                if(Lv > Camp.Count - 1){ Lv = Camp.Count-1; }
                if(Lv < 0){ Lv = 0; }
                x = Camp[Lv];
                x.z = Camp.Count;                
            break;            
            // The EN cases repeat the same clamp, read and count steps. With two entries each, Lv
            // 5 on ENA gives (1, 100, 2).
            case Chacter.ENA:
                if(Lv > ENA.Count - 1){ Lv = ENA.Count-1; }
                if(Lv < 0){ Lv = 0; }
                x = ENA[Lv];
                x.z = ENA.Count;                
            break;            
            case Chacter.ENA1:
                if(Lv > ENA1.Count - 1){ Lv = ENA1.Count-1; }
                if(Lv < 0){ Lv = 0; }
                x = ENA1[Lv];
                x.z = ENA1.Count;
            break;            
            case Chacter.ENB:
                if(Lv > ENB.Count - 1){ Lv = ENB.Count-1; }
                if(Lv < 0){ Lv = 0; }
                x = ENB[Lv];
                x.z = ENB.Count;                
            break;            
            // For ENB1, Lv 1 gives (3, 200, 2), where ENB gives (3, 100, 2).
            case Chacter.ENB1:
                if(Lv > ENB1.Count - 1){ Lv = ENB1.Count-1; }
                if(Lv < 0){ Lv = 0; }
                x = ENB1[Lv];
                x.z = ENB1.Count;                
            break;            
            case Chacter.ENC:
                if(Lv > ENC.Count - 1){ Lv = ENC.Count-1; }
                if(Lv < 0){ Lv = 0; }
                x = ENC[Lv];
                x.z = ENC.Count;                
            break;            
            case Chacter.ENC1:
                if(Lv > ENC1.Count - 1){ Lv = ENC1.Count-1; }
                if(Lv < 0){ Lv = 0; }
                x = ENC1[Lv];
                x.z = ENC1.Count;
            break;            
            case Chacter.END:
                if(Lv > END.Count - 1){ Lv = END.Count-1; }
                if(Lv < 0){ Lv = 0; }
                x = END[Lv];
                x.z = END.Count;
            break;            
            case Chacter.ENE:
                if(Lv > ENE.Count - 1){ Lv = ENE.Count-1; }
                if(Lv < 0){ Lv = 0; }
                x = ENE[Lv];
                x.z = ENE.Count;
            break;
            case Chacter.ENF:
                if(Lv > ENF.Count - 1){ Lv = ENF.Count-1; }
                if(Lv < 0){ Lv = 0; }
                x = ENF[Lv];
                x.z = ENF.Count;
            break;
            case Chacter.ENG:
                if(Lv > ENG.Count - 1){ Lv = ENG.Count-1; }
                if(Lv < 0){ Lv = 0; }
                x = ENG[Lv];
                x.z = ENG.Count;
            break;            
            case Chacter.ENH:
                if(Lv > ENH.Count - 1){ Lv = ENH.Count-1; }
                if(Lv < 0){ Lv = 0; }
                x = ENH[Lv];
                x.z = ENH.Count;
            break;
            case Chacter.ENI:
                if(Lv > ENI.Count - 1){ Lv = ENI.Count-1; }
                if(Lv < 0){ Lv = 0; }
                x = ENI[Lv];
                x.z = ENI.Count;                
            break;
            case Chacter.ENJ:
                if(Lv > ENJ.Count - 1){ Lv = ENJ.Count-1; }
                if(Lv < 0){ Lv = 0; }
                x = ENJ[Lv];
                x.z = ENJ.Count;
            break;
            case Chacter.ENK:
                if(Lv > ENK.Count - 1){ Lv = ENK.Count-1; }
                if(Lv < 0){ Lv = 0; }
                x = ENK[Lv];
                x.z = ENK.Count;                
            break;
            case Chacter.ENL:
                if(Lv > ENL.Count - 1){ Lv = ENL.Count-1; }
                if(Lv < 0){ Lv = 0; }
                x = ENL[Lv];
                x.z = ENL.Count;
            break;
        }
        // Vector3 is a struct, so the caller receives a copy, and changing it leaves the stored
        // tables unchanged.
        return x; 
    }
}
