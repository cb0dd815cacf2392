/*
 * Holds per-level lookup tables of Vector2 pairs for each unit type, for the EN-prefixed entries
 * and for Coins, all in static lists shared by every caller. init fills the lists and getData
 * reads them, so init must run before the first getData call. On a still-empty list, getData's
 * clamping leaves the index at 0 and the list indexer throws. getData clamps a requested level
 * into the table's range and returns that row widened to a Vector3 whose z holds the row count.
 * Nothing here stops init from running twice, and a second run appends every row again.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Derives from MonoBehaviour but keeps only static members, so the tables are reached through the
/// class itself and need no instance of the component in a scene.
/// </summary>
public class AttackValues : MonoBehaviour {
	/// <summary>
	/// Each unit list from here down to RoyalGuards gets ten rows in init, indexed by level from 0.
	/// Within each of them both components rise from row to row, and the last row's y is far larger
	/// than the rows before it.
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
	public static List<Vector2> Camp = new List<Vector2>();

	/// <summary>
	/// Each EN-prefixed list gets two rows in init, so getData maps any level of 1 or more to index
	/// 1 for them. Their y is 100 in every row except the second row of ENB1, which holds 200.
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
	/// Coins gets seven rows, so getData maps levels 6 and above to the (120, 9999999) row.
	/// </summary>
	public static List<Vector2> Coins = new List<Vector2>();
	/// <summary>
	/// Set at the start of init but never tested inside this class; callers that want the tables
	/// filled only once must check it before calling init.
	/// </summary>
	public static bool isinit = false;
	/// <summary>
	/// Appends to the existing lists rather than replacing them, so each call grows every list and
	/// changes the Count that getData reports. The order in which rows are added here is the level
	/// order that getData indexes by.
	/// </summary>
	public static void init(){
		isinit = true;

		Peasants.Add (new Vector2(3f,50f));
		Peasants.Add (new Vector2(5f,160f));
		Peasants.Add (new Vector2(8f,340f));
		Peasants.Add (new Vector2(11f,655f));
		Peasants.Add (new Vector2(15f,1050f));
		Peasants.Add (new Vector2(19f,1460f));
		Peasants.Add (new Vector2(24f,1790f));
		Peasants.Add (new Vector2(29f,2320f));
		Peasants.Add (new Vector2(34f,2840f));
		Peasants.Add (new Vector2(40f,999999f));

		Swordsmen.Add (new Vector2(5f,100f));
		Swordsmen.Add (new Vector2(8f,320f));
		Swordsmen.Add (new Vector2(12f,710f));
		Swordsmen.Add (new Vector2(17f,1356f));
		Swordsmen.Add (new Vector2(23f,2120f));
		Swordsmen.Add (new Vector2(30f,3088f));
		Swordsmen.Add (new Vector2(37f,4261f));
		Swordsmen.Add (new Vector2(44f,5780f));
		Swordsmen.Add (new Vector2(52f,7300f));
		Swordsmen.Add (new Vector2(60f,100000000f));

		// From here on the rows are written as integer literals; the Vector2 constructor takes
		// floats, so each value is converted implicitly when stored.
		Pikemen.Add (new Vector2(15,150));
		Pikemen.Add (new Vector2(21,560));
		Pikemen.Add (new Vector2(29,1380));
		Pikemen.Add (new Vector2(43,2531));
		Pikemen.Add (new Vector2(60,4168));
		Pikemen.Add (new Vector2(80,6140));
		Pikemen.Add (new Vector2(106,8560));
		Pikemen.Add (new Vector2(140,11350));
		Pikemen.Add (new Vector2(175,14550));
		Pikemen.Add (new Vector2(238,1000000000));

		Archers.Add (new Vector2(14,200));
		Archers.Add (new Vector2(20,615));
		Archers.Add (new Vector2(27,1420));
		Archers.Add (new Vector2(36,2610));
		Archers.Add (new Vector2(50,4185));
		Archers.Add (new Vector2(65,6190));
		Archers.Add (new Vector2(85,8610));
		Archers.Add (new Vector2(95,11460));
		Archers.Add (new Vector2(121,15180));
		Archers.Add (new Vector2(142,100000000));

		SergeantSwordsmen.Add (new Vector2(9,500));
		SergeantSwordsmen.Add (new Vector2(14,1015));
		SergeantSwordsmen.Add (new Vector2(19,2050));
		SergeantSwordsmen.Add (new Vector2(25,3560));
		SergeantSwordsmen.Add (new Vector2(30,5510));
		SergeantSwordsmen.Add (new Vector2(38,8080));
		SergeantSwordsmen.Add (new Vector2(46,11035));
		SergeantSwordsmen.Add (new Vector2(61,14568));
		SergeantSwordsmen.Add (new Vector2(75,18500));
		SergeantSwordsmen.Add (new Vector2(86,1000000000));

		EagleWarrior.Add (new Vector2(28,780));
		EagleWarrior.Add (new Vector2(38,1580));
		EagleWarrior.Add (new Vector2(53,3180));
		EagleWarrior.Add (new Vector2(73,4020));
		EagleWarrior.Add (new Vector2(99,7205));
		EagleWarrior.Add (new Vector2(131,11265));
		EagleWarrior.Add (new Vector2(170,16580));
		EagleWarrior.Add (new Vector2(221,21600));
		EagleWarrior.Add (new Vector2(302,28000));
		EagleWarrior.Add (new Vector2(415,1000000000));

		Warlock.Add (new Vector2(120,1430));
		Warlock.Add (new Vector2(132,2450));
		Warlock.Add (new Vector2(150,3990));
		Warlock.Add (new Vector2(179,5820));
		Warlock.Add (new Vector2(210,8350));
		Warlock.Add (new Vector2(256,11350));
		Warlock.Add (new Vector2(302,15890));
		Warlock.Add (new Vector2(358,22330));
		Warlock.Add (new Vector2(406,30000));
		Warlock.Add (new Vector2(479,1000000000));

		ArmouredSwordsmen.Add (new Vector2(16,1100));
		ArmouredSwordsmen.Add (new Vector2(21,2015));
		ArmouredSwordsmen.Add (new Vector2(27,3602));
		ArmouredSwordsmen.Add (new Vector2(36,6330));
		ArmouredSwordsmen.Add (new Vector2(46,9988));
		ArmouredSwordsmen.Add (new Vector2(55,14400));
		ArmouredSwordsmen.Add (new Vector2(66,19800));
		ArmouredSwordsmen.Add (new Vector2(79,26100));
		ArmouredSwordsmen.Add (new Vector2(96,33300));
		ArmouredSwordsmen.Add (new Vector2(118,100000000));

		FeudalKnights.Add (new Vector2(80,3010));
		FeudalKnights.Add (new Vector2(105,3880));
		FeudalKnights.Add (new Vector2(148,4590));
		FeudalKnights.Add (new Vector2(189,5530));
		FeudalKnights.Add (new Vector2(223,6650));
		FeudalKnights.Add (new Vector2(270,11690));
		FeudalKnights.Add (new Vector2(340,19680));
		FeudalKnights.Add (new Vector2(400,28900));
		FeudalKnights.Add (new Vector2(460,40000));
		FeudalKnights.Add (new Vector2(530,9999999));

		RoyalGuards.Add (new Vector2(101,4025));
		RoyalGuards.Add (new Vector2(155,6089));
		RoyalGuards.Add (new Vector2(186,8190));
		RoyalGuards.Add (new Vector2(223,11058));
		RoyalGuards.Add (new Vector2(262,14020));
		RoyalGuards.Add (new Vector2(293,19850));
		RoyalGuards.Add (new Vector2(328,24010));
		RoyalGuards.Add (new Vector2(362,29045));
		RoyalGuards.Add (new Vector2(409,35000));
		RoyalGuards.Add (new Vector2(453,100000000));

		Wizards.Add (new Vector2(501,4600));
		Wizards.Add (new Vector2(550,6720));
		Wizards.Add (new Vector2(608,8955));
		Wizards.Add (new Vector2(656,13100));
		Wizards.Add (new Vector2(719,16320));
		Wizards.Add (new Vector2(782,21216));
		Wizards.Add (new Vector2(850,26800));
		Wizards.Add (new Vector2(951,34520));
		Wizards.Add (new Vector2(1150,42000));
		Wizards.Add (new Vector2(1501,100000000));

		RoyalKnights.Add (new Vector2(309,4680));
		RoyalKnights.Add (new Vector2(346,6780));
		RoyalKnights.Add (new Vector2(388,8890));
		RoyalKnights.Add (new Vector2(433,13120));
		RoyalKnights.Add (new Vector2(487,15890));
		RoyalKnights.Add (new Vector2(540,20860));
		RoyalKnights.Add (new Vector2(598,27850));
		RoyalKnights.Add (new Vector2(651,34680));
		RoyalKnights.Add (new Vector2(719,42000));
		RoyalKnights.Add (new Vector2(818,100000000));

		Camp.Add (new Vector2(0f,0f));

		Coins.Add (new Vector2(30f,500f));
		Coins.Add (new Vector2(40f,1000f));
		Coins.Add (new Vector2(50f,2000f));
		Coins.Add (new Vector2(60f,3200f));
		Coins.Add (new Vector2(70f,5000f));
		Coins.Add (new Vector2(90f,8800f));
		Coins.Add (new Vector2(120f,9999999f));

		// For A through C, the 1-suffixed list starts at an x at or above the last x of its base
		// list. For example, ENA ends at 3 then 5, and ENA1 continues with 6 and 9.
		ENA.Add (new Vector2(3f,100f));
		ENA.Add (new Vector2(5f,100f));
		ENA1.Add (new Vector2(6,100f));
		ENA1.Add (new Vector2(9,100f));

		ENB.Add(new Vector2(6,100f));
		ENB.Add(new Vector2(10,100f));
		ENB1.Add (new Vector2(15f,100f));
		ENB1.Add (new Vector2(20f,200f));

		ENC.Add (new Vector2(8,100f));
		ENC.Add (new Vector2(12,100f));
		ENC1.Add (new Vector2(15f,100f));
		ENC1.Add (new Vector2(18f,100f));

		END.Add (new Vector2(8,100f));
		END.Add (new Vector2(12,100f));

		ENE.Add (new Vector2(12,100f));
		ENE.Add (new Vector2(18,100f));

		ENF.Add (new Vector2(12,100f));
		ENF.Add (new Vector2(15,100f));

		ENG.Add (new Vector2(16,100f));
		ENG.Add (new Vector2(20,100f));

		ENH.Add (new Vector2(15f,100f));
		ENH.Add (new Vector2(18f,100f));

		ENI.Add (new Vector2(20,100f));
		ENI.Add (new Vector2(25,100f));

		ENJ.Add (new Vector2(18,100f));
		ENJ.Add (new Vector2(22,100f));

		ENK.Add (new Vector2(22,100f));
		ENK.Add (new Vector2(26,100f));

		ENL.Add (new Vector2(25,100f));
		ENL.Add (new Vector2(30,100f));
	}

	/// <summary>
	/// Looks up the row for chac at level Lv, first clamping Lv to the range 0 to Count minus 1.
	/// For example, getData(Chacter.Swordsmen, 12) finds Count 10, lowers Lv to 9 and returns (60,
	/// 100000000, 10). getData(Chacter.Peasants, -3) raises Lv to 0 and returns (3, 50, 10).
	/// </summary>
	public static Vector3 getData(Chacter chac, int Lv){
		// Stays the result when chac matches none of the cases below; its z of 0 then differs from
		// the count of every table filled by init.
		Vector3 v = Vector3.zero;

		switch(chac){
		case Chacter.Peasants:
			// The upper clamp runs before the lower one. On an empty list it sets Lv to -1, the
			// next check raises that to 0, and the indexer then throws instead of returning a zero
			// row.
			if(Lv > Peasants.Count - 1){
				Lv = Peasants.Count - 1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			// Assigning a Vector2 to a Vector3 converts implicitly and sets z to 0, which the next
			// line overwrites.
			v = Peasants[Lv];
			// z carries the table length, so a caller can see whether the clamped level is the
			// last one, e.g. level 9 of a 10-row table.
			v.z = Peasants.Count;
			break;
		case Chacter.Swordsmen:
			if(Lv > Swordsmen.Count - 1){
				Lv = Swordsmen.Count - 1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			v = Swordsmen[Lv];
			v.z = Swordsmen.Count;
			break;
		case Chacter.Pikemen:
			if(Lv > Pikemen.Count - 1){
				Lv = Pikemen.Count - 1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			v = Pikemen[Lv];
			v.z = Pikemen.Count;
			break;
		case Chacter.SergeantSwordsmen:
			if(Lv > SergeantSwordsmen.Count - 1){
				Lv = SergeantSwordsmen.Count - 1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			v = SergeantSwordsmen[Lv];
			v.z = SergeantSwordsmen.Count;
			break;
		case Chacter.Archers:
			if(Lv > Archers.Count - 1){
				Lv = Archers.Count - 1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			v = Archers[Lv];
			v.z = Archers.Count;
			break;
		case Chacter.EagleWarrior:
			if(Lv > EagleWarrior.Count - 1){
				Lv = EagleWarrior.Count - 1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			v = EagleWarrior[Lv];
			v.z = EagleWarrior.Count;
			break;
		case Chacter.ArmouredSwordsmen:
			if(Lv > ArmouredSwordsmen.Count - 1){
				Lv = ArmouredSwordsmen.Count - 1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			v = ArmouredSwordsmen[Lv];
			v.z = ArmouredSwordsmen.Count;
			break;
		case Chacter.Warlock:
			if(Lv > Warlock.Count - 1){
				Lv = Warlock.Count - 1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			v = Warlock[Lv];
			v.z = Warlock.Count;
			break;
		case Chacter.FeudalKnights:
			if(Lv > FeudalKnights.Count - 1){
				Lv = FeudalKnights.Count - 1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			v = FeudalKnights[Lv];
			v.z = FeudalKnights.Count;
			break;
		case Chacter.RoyalKnights:
			if(Lv > RoyalKnights.Count - 1){
				Lv = RoyalKnights.Count - 1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			v = RoyalKnights[Lv];
			v.z = RoyalKnights.Count;
			break;
		case Chacter.Wizards:
			if(Lv > Wizards.Count - 1){
				Lv = Wizards.Count - 1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			v = Wizards[Lv];
			v.z = Wizards.Count;
			break;
        case Chacter.RoyalGuards:
			if(Lv > RoyalGuards.Count - 1){
				Lv = RoyalGuards.Count - 1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			v = RoyalGuards[Lv];
			v.z = RoyalGuards.Count;
			break;
		// The EN cases repeat the same clamp-and-read steps on two-row lists. For example,
		// getData(Chacter.ENB1, 5) lowers Lv to 1 and returns (20, 200, 2).
		case Chacter.ENA:
			if(Lv > ENA.Count - 1){
				Lv = ENA.Count - 1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			v = ENA[Lv];
			v.z = ENA.Count;
			break;
		case Chacter.ENA1:
			if(Lv > ENA1.Count - 1){
				Lv = ENA1.Count - 1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			v = ENA1[Lv];
			v.z = ENA1.Count;
			break;
		case Chacter.ENB:
			if(Lv > ENB.Count - 1){
				Lv = ENB.Count - 1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			v = ENB[Lv];
			v.z = ENB.Count;
			break;
		case Chacter.ENB1:
			if(Lv > ENB1.Count - 1){
				Lv = ENB1.Count - 1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			v = ENB1[Lv];
			v.z = ENB1.Count;
			break;
		case Chacter.ENC:
			if(Lv > ENC.Count - 1){
				Lv = ENC.Count - 1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			v = ENC[Lv];
			v.z = ENC.Count;
			break;
		case Chacter.ENC1:
			if(Lv > ENC1.Count - 1){
				Lv = ENC1.Count - 1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			v = ENC1[Lv];
			v.z = ENC1.Count;
			break;
		case Chacter.END:
			if(Lv > END.Count - 1){
				Lv = END.Count - 1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			v = END[Lv];
			v.z = END.Count;
			break;
		case Chacter.ENE:
			if(Lv > ENE.Count - 1){
				Lv = ENE.Count - 1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			v = ENE[Lv];
			v.z = ENE.Count;
			break;
		case Chacter.ENF:
			if(Lv > ENF.Count - 1){
				Lv = ENF.Count - 1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			v = ENF[Lv];
			v.z = ENF.Count;
			break;
		case Chacter.ENG:
			if(Lv > ENG.Count - 1){
				Lv = ENG.Count - 1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			v = ENG[Lv];
			v.z = ENG.Count;
			break;
		case Chacter.ENH:
			if(Lv > ENH.Count - 1){
				Lv = ENH.Count - 1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			v = ENH[Lv];
			v.z = ENH.Count;
			break;
		case Chacter.ENI:
			if(Lv > ENI.Count - 1){
				Lv = ENI.Count - 1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			v = ENI[Lv];
			v.z = ENI.Count;
			break;
		case Chacter.ENJ:
			if(Lv > ENJ.Count - 1){
				Lv = ENJ.Count - 1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			v = ENJ[Lv];
			v.z = ENJ.Count;
			break;	
		case Chacter.ENK:
			if(Lv > ENK.Count - 1){
				Lv = ENK.Count - 1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			v = ENK[Lv];
			v.z = ENK.Count;
			break;
		case Chacter.ENL:
			if(Lv > ENL.Count - 1){
				Lv = ENL.Count - 1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			v = ENL[Lv];
			v.z = ENL.Count;
			break;
		// Coins follows the same pattern on its seven rows. For example, getData(Chacter.Coins, 3)
		// returns (60, 3200, 7), and any level above 6 returns (120, 9999999, 7).
		case Chacter.Coins:
			if(Lv > Coins.Count - 1){
				Lv = Coins.Count - 1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			v = Coins[Lv];
			v.z = Coins.Count;
			break;
		}
		// For a matched case, x and y come from the clamped row and z from that list's Count;
		// otherwise all three components are 0.
		return v;
	}
}
