/*
 * Keeps a table of two numbers per level for each unit kind, as static lists of Vector2 that are
 * shared by every caller and are not tied to any one instance. init fills each list with its rows
 * in level order, from level 0 up. getData then picks a list by its Chacter value and clamps the
 * requested level into that list's range. It returns the row widened to a Vector3 whose z holds
 * the list's row count. getData reads the lists as they stand, so init has to run before any
 * lookup, and each extra call of init appends another full set of rows behind the first.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Nothing in the class uses MonoBehaviour features; all members are static, so they are reached
/// through the type name rather than through a component on a GameObject.
/// </summary>
public class HPValues : MonoBehaviour {
	/// <summary>
	/// Each list is indexed by level: index 0 is the first level and the last index is the cap. The
	/// lists start empty and stay empty until init runs.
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
	/// Camp gets seven rows in init, where the named unit lists above each get ten. That makes its
	/// clamped maximum index 6 and the z that getData reports 7.
	/// </summary>
	public static List<Vector2> Camp = new List<Vector2>();
	/// <summary>
	/// Each of the EN lists from here down gets only two rows, so getData clamps any level above 1
	/// to index 1 for them.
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
	/// Appends rows with Add and never calls Clear, so the row counts reported by getData are
	/// correct only after exactly one call. Rows go in ascending level order because getData uses
	/// the position in the list as the level.
	/// </summary>
	public static void init()
	{
		// Sums such as 0+100f are constant expressions the compiler folds, so this row is (100,
		// 50) and the next one is (155, 200). Only the resulting values matter to getData.
		Peasants.Add(new Vector2(0+100f, 0+50f));
		Peasants.Add(new Vector2(40+115f, 0+200f));
		Peasants.Add(new Vector2(109+101f, 0+500f));
		Peasants.Add(new Vector2(162+118f, 0+950f));
		Peasants.Add(new Vector2(360f, 1550f));
		Peasants.Add(new Vector2(450f, 2350f));
		Peasants.Add(new Vector2(550f, 3300f));
		Peasants.Add(new Vector2(660f, 4400f));
		Peasants.Add(new Vector2(780f, 5650f));
		// The last row of each unit list has a y far larger than the rows before it. Any level at
		// or past the cap, after clamping, reads this row.
		Peasants.Add(new Vector2(910f, 9999999f));
		
		Swordsmen.Add(new Vector2(0+200f, 0+200f));
		Swordsmen.Add(new Vector2(290f, 580f));
		Swordsmen.Add(new Vector2(110+290f, 0+1395f));
		Swordsmen.Add(new Vector2(530f, 2615f));
		Swordsmen.Add(new Vector2(680f, 4262f));
		Swordsmen.Add(new Vector2(850f, 6201f));
		Swordsmen.Add(new Vector2(1040f, 8589f));
		Swordsmen.Add(new Vector2(1250f, 11480f));
		Swordsmen.Add(new Vector2(1480f, 14690f));
		Swordsmen.Add(new Vector2(1700f, 100000000f));
		
		Pikemen.Add(new Vector2(0+30f, 0+50f));
		Pikemen.Add(new Vector2(50f, 100f));
		Pikemen.Add(new Vector2(75f, 206f));
		Pikemen.Add(new Vector2(105f, 458f));
		Pikemen.Add(new Vector2(145f, 720f));
		Pikemen.Add(new Vector2(195f, 1006f));
		Pikemen.Add(new Vector2(255f, 1450f));
		Pikemen.Add(new Vector2(320f, 2020f));
		Pikemen.Add(new Vector2(380f, 3130f));
		// Pikemen's last row has y 1000000000, where Peasants uses 9999999 and Swordsmen
		// 100000000. Each list sets its own final y.
		Pikemen.Add(new Vector2(478f, 1000000000f));
		
		Archers.Add(new Vector2(0+31f, 0+80f));
		Archers.Add(new Vector2(41f, 130f));
		Archers.Add(new Vector2(60f, 150f));
		Archers.Add(new Vector2(90f, 490f));
		Archers.Add(new Vector2(130f, 730f));
		Archers.Add(new Vector2(170f, 1090f));
		Archers.Add(new Vector2(220f, 1500f));
		Archers.Add(new Vector2(280f, 2150f));
		Archers.Add(new Vector2(340f, 3220f));
		Archers.Add(new Vector2(410f, 100000000f));
		
		SergeantSwordsmen.Add(new Vector2(0+250f, 0+800f));
		SergeantSwordsmen.Add(new Vector2(100+300f, 0+1606f));
		SergeantSwordsmen.Add(new Vector2(180+400f, 0+3220f));
		SergeantSwordsmen.Add(new Vector2(760f, 5651f));
		SergeantSwordsmen.Add(new Vector2(960f, 8860f));
		SergeantSwordsmen.Add(new Vector2(1160f, 12800f));
		SergeantSwordsmen.Add(new Vector2(1380f, 17600f));
		SergeantSwordsmen.Add(new Vector2(1600f, 23200f));
		SergeantSwordsmen.Add(new Vector2(1880f, 30000f));
		SergeantSwordsmen.Add(new Vector2(2200f, 1000000000f));
		
		EagleWarrior.Add(new Vector2(0+80f, 0+250f));
		EagleWarrior.Add(new Vector2(110f, 360f));
		EagleWarrior.Add(new Vector2(150f, 540f));
		EagleWarrior.Add(new Vector2(205f, 915f));
		EagleWarrior.Add(new Vector2(255f, 1450f));
		EagleWarrior.Add(new Vector2(330f, 2006f));
		EagleWarrior.Add(new Vector2(425f, 2750f));
		EagleWarrior.Add(new Vector2(503f, 3780f));
		EagleWarrior.Add(new Vector2(608f, 4680f));
		EagleWarrior.Add(new Vector2(720f, 100000000f));
		
		Warlock.Add(new Vector2(200f, 1200f));
		Warlock.Add(new Vector2(255f, 2010f));
		Warlock.Add(new Vector2(296f, 2835f));
		Warlock.Add(new Vector2(382f, 3592f));
		Warlock.Add(new Vector2(472f, 4516f));
		Warlock.Add(new Vector2(570f, 5308f));
		Warlock.Add(new Vector2(680f, 6106f));
		Warlock.Add(new Vector2(770f, 6998f));
		Warlock.Add(new Vector2(820f, 8000f));
		Warlock.Add(new Vector2(910f, 9999999f));
		
		ArmouredSwordsmen.Add(new Vector2(0+500f, 0+1600f));
		ArmouredSwordsmen.Add(new Vector2(750f, 2820f));
		ArmouredSwordsmen.Add(new Vector2(1030f, 5230f));
		ArmouredSwordsmen.Add(new Vector2(1320f, 8860f));
		ArmouredSwordsmen.Add(new Vector2(1630f, 13660f));
		ArmouredSwordsmen.Add(new Vector2(1960f, 19580f));
		ArmouredSwordsmen.Add(new Vector2(2310f, 25800f));
		ArmouredSwordsmen.Add(new Vector2(2610f, 32200f));
		ArmouredSwordsmen.Add(new Vector2(3040f, 39000f));
		ArmouredSwordsmen.Add(new Vector2(3500f, 100000000f));
		
		// The blank lines within FeudalKnights only split the rows into groups. All ten Add calls
		// still go into one list in order, so indices 0 to 9 run top to bottom.
		FeudalKnights.Add(new Vector2(0+350f, 0+800f));
		FeudalKnights.Add(new Vector2(68+350f, 0+1512f));
		FeudalKnights.Add(new Vector2(98+418f, 0+3085f));
		FeudalKnights.Add(new Vector2(147+516f, 0+5110f));
		
		FeudalKnights.Add(new Vector2(204+663f, 0+8065f));
		FeudalKnights.Add(new Vector2(1038f, 11800f));
		FeudalKnights.Add(new Vector2(1320f, 15660f));
		
		FeudalKnights.Add(new Vector2(1530f, 20063f));
		FeudalKnights.Add(new Vector2(1672f, 26500f));
		FeudalKnights.Add(new Vector2(1820f, 9999999f));
		
		RoyalGuards.Add(new Vector2(2100f, 4800f));
		RoyalGuards.Add(new Vector2(2760f, 6880f));
		RoyalGuards.Add(new Vector2(3680f, 9020f));
		RoyalGuards.Add(new Vector2(4990f, 13116f));
		RoyalGuards.Add(new Vector2(6860f, 16025f));
		RoyalGuards.Add(new Vector2(9006f, 21120f));
		RoyalGuards.Add(new Vector2(11670f, 27250f));
		RoyalGuards.Add(new Vector2(14030f, 34100f));
		RoyalGuards.Add(new Vector2(16999f, 42000f));
		RoyalGuards.Add(new Vector2(19005f, 100000000f));
		
		Wizards.Add(new Vector2(0+200f, 0+1000f));
		Wizards.Add(new Vector2(230f, 0+1800f));
		Wizards.Add(new Vector2(253f, 0+2600f));
		Wizards.Add(new Vector2(299f, 0+3400f));
		Wizards.Add(new Vector2(329f, 0+4200f));
		Wizards.Add(new Vector2(362f, 0+5000f));
		Wizards.Add(new Vector2(390f, 0+5800f));
		Wizards.Add(new Vector2(430f, 0+6600f));
		Wizards.Add(new Vector2(485f, 0+7400f));
		Wizards.Add(new Vector2(539f, 100000000f));
		
		// These rows use int literals, which convert implicitly to float for the Vector2
		// constructor. The stored values are the same as if they had an f suffix.
		RoyalKnights.Add(new Vector2(0+1062, 0+3890));
		RoyalKnights.Add(new Vector2(1220, 0+5980));
		RoyalKnights.Add(new Vector2(1366, 0+8180));
		RoyalKnights.Add(new Vector2(1589, 0+11360));
		RoyalKnights.Add(new Vector2(1803, 0+13990));
		RoyalKnights.Add(new Vector2(2082, 0+17900));
		RoyalKnights.Add(new Vector2(2303, 0+25100));
		RoyalKnights.Add(new Vector2(2598, 0+29500));
		RoyalKnights.Add(new Vector2(3067, 0+35680));
		RoyalKnights.Add(new Vector2(3598, 100000000f));
		
		Camp.Add(new Vector2(250f, 1000f));
		Camp.Add(new Vector2(1000f, 5000f));
		Camp.Add(new Vector2(2000f, 10000f));
		Camp.Add(new Vector2(5000f, 15000f));
		Camp.Add(new Vector2(10000f, 30000f));
		Camp.Add(new Vector2(15000f, 60000f));
		Camp.Add(new Vector2(20000f, 100000000f));
		// The EN lists mostly share the same two rows, (100, 100) then (120, 100). ENB1's second
		// row has y 200 instead.
		ENA.Add(new Vector2(0+100f, 0+100f));
		ENA.Add(new Vector2(120f, 0+100f));
		ENA1.Add(new Vector2(0+100f, 0+100f));
		ENA1.Add(new Vector2(120f, 0+100f));
		ENB.Add(new Vector2(0+100f, 0+100f));
		ENB.Add(new Vector2(120f, 0+100f));
		ENB1.Add(new Vector2(0+100f, 0+100f));
		ENB1.Add(new Vector2(120f, 0+200f));
		ENC.Add(new Vector2(0+100f, 0+100f));
		ENC.Add(new Vector2(120f, 0+100f));
		ENC1.Add(new Vector2(0+100f, 0+100f));
		ENC1.Add(new Vector2(120f, 0+100f));
		END.Add(new Vector2(0+100f, 0+100f));
		END.Add(new Vector2(120f, 0+100f));
		ENE.Add(new Vector2(0+100f, 0+100f));
		ENE.Add(new Vector2(120f, 0+100f));
		ENF.Add(new Vector2(0+100f, 0+100f));
		ENF.Add(new Vector2(120f, 0+100f));
		ENG.Add(new Vector2(0+100f, 0+100f));
		ENG.Add(new Vector2(120f, 0+100f));
		ENH.Add(new Vector2(0+100f, 0+100f));
		ENH.Add(new Vector2(120f, 0+100f));
		ENI.Add(new Vector2(0+100f, 0+100f));
		ENI.Add(new Vector2(120f, 0+100f));
		ENJ.Add(new Vector2(0+100f, 0+100f));
		ENJ.Add(new Vector2(120f, 0+100f));
		ENK.Add(new Vector2(0+100f, 0+100f));
		ENK.Add(new Vector2(120f, 0+100f));
		ENL.Add(new Vector2(0+100f, 0+100f));
		ENL.Add(new Vector2(120f, 0+100f));
	}

	/// <summary>
	/// Returns the row for level Lv of the list matching chac, with z set to that list's row count.
	/// For example, Pikemen at Lv 12 is clamped to 9 and gives (478, 1000000000, 10). Pikemen at Lv
	/// -3 is clamped to 0 and gives (30, 50, 10).
	/// </summary>
	public static Vector3 getData(Chacter chac, int Lv)
	{
		// If chac matches no case, no branch assigns a and the method returns (0, 0, 0). A z of 0
		// there can be told apart from any real lookup, whose z is at least 1 once init has run.
		Vector3 a = Vector3.zero;
		// Every case below repeats the same clamp-then-read steps against its own list. A new unit
		// kind needs its own list, its own rows in init and its own case here.
		switch(chac)
		{
		case Chacter.Peasants:
			// The upper clamp uses Count-1, so a level beyond the table reads the last row instead
			// of throwing. With Peasants' ten rows, Lv 15 becomes 9.
			if(Lv > Peasants.Count-1)
			{
				Lv = Peasants.Count-1;
			}
			// The lower clamp runs after the upper one. On an empty list, the upper clamp sets Lv
			// to -1 and this clamp raises it to 0, and indexing an empty list at 0 throws
			// ArgumentOutOfRangeException. That is what happens if getData runs before init.
			if(Lv < 0)
			{
				Lv = 0;
			}
			// Assigning a Vector2 to a Vector3 uses Unity's implicit conversion, which copies x
			// and y and sets z to 0 before the next line overwrites z.
			a = Peasants[Lv];
			// z carries the row count, not the level, so a caller can read the table size from the
			// same result. For Peasants after one init call it is 10.
			a.z = Peasants.Count;
			break;
		case Chacter.Swordsmen:
			if(Lv > Swordsmen.Count-1)
			{
				Lv = Swordsmen.Count-1;
			}
			if(Lv < 0)
			{
				Lv = 0;
			}
			a = Swordsmen[Lv];
			a.z = Swordsmen.Count;
			break;
		case Chacter.Pikemen:
			if(Lv > Pikemen.Count-1)
			{
				Lv = Pikemen.Count-1;
			}
			if(Lv < 0)
			{
				Lv = 0;
			}
			a = Pikemen[Lv];
			a.z = Pikemen.Count;
			break;
		case Chacter.SergeantSwordsmen:
			if(Lv > SergeantSwordsmen.Count-1)
			{
				Lv = SergeantSwordsmen.Count-1;
			}
			if(Lv < 0)
			{
				Lv = 0;
			}
			a = SergeantSwordsmen[Lv];
			a.z = SergeantSwordsmen.Count;
			break;
		case Chacter.Archers:
			if(Lv > Archers.Count-1)
			{
				Lv = Archers.Count-1;
			}
			if(Lv < 0)
			{
				Lv = 0;
			}
			a = Archers[Lv];
			a.z = Archers.Count;
			break;
		case Chacter.EagleWarrior:
			if(Lv > EagleWarrior.Count-1)
			{
				Lv = EagleWarrior.Count-1;
			}
			if(Lv < 0)
			{
				Lv = 0;
			}
			a = EagleWarrior[Lv];
			a.z = EagleWarrior.Count;
			break;
		case Chacter.ArmouredSwordsmen:
			if(Lv > ArmouredSwordsmen.Count-1)
			{
				Lv = ArmouredSwordsmen.Count-1;
			}
			if(Lv < 0)
			{
				Lv = 0;
			}
			a = ArmouredSwordsmen[Lv];
			a.z = ArmouredSwordsmen.Count;
			break;
		case Chacter.Warlock:
			if(Lv > Warlock.Count-1)
			{
				Lv = Warlock.Count-1;
			}
			if(Lv < 0)
			{
				Lv = 0;
			}
			a = Warlock[Lv];
			a.z = Warlock.Count;
			break;
		case Chacter.FeudalKnights:
			if(Lv > FeudalKnights.Count-1)
			{
				Lv = FeudalKnights.Count-1;
			}
			if(Lv < 0)
			{
				Lv = 0;
			}
			a = FeudalKnights[Lv];
			a.z = FeudalKnights.Count;
			break;
		case Chacter.RoyalKnights:
			if(Lv > RoyalKnights.Count-1)
			{
				Lv = RoyalKnights.Count-1;
			}
			if(Lv < 0)
			{
				Lv = 0;
			}
			a = RoyalKnights[Lv];
			a.z = RoyalKnights.Count;
			break;
		case Chacter.Wizards:
			if(Lv > Wizards.Count-1)
			{
				Lv = Wizards.Count-1;
			}
			if(Lv < 0)
			{
				Lv = 0;
			}
			a = Wizards[Lv];
			a.z = Wizards.Count;
			break;
		case Chacter.RoyalGuards:
			if(Lv > RoyalGuards.Count-1)
			{
				Lv = RoyalGuards.Count-1;
			}
			if(Lv < 0)
			{
				Lv = 0;
			}
			a = RoyalGuards[Lv];
			a.z = RoyalGuards.Count;
			break;
		// Camp clamps to index 6 because its list holds seven rows.
		case Chacter.Camp:
			if(Lv > Camp.Count-1)
			{
				Lv = Camp.Count-1;
			}
			if(Lv < 0)
			{
				Lv = 0;
			}
			a = Camp[Lv];
			a.z = Camp.Count;
			break;
		// From here down the EN cases clamp to 0 or 1 because each EN list holds two rows, so
		// their z is 2 after one init call.
		case Chacter.ENA:
			if(Lv > ENA.Count-1)
			{
				Lv = ENA.Count-1;
			}
			if(Lv < 0)
			{
				Lv = 0;
			}
			a = ENA[Lv];
			a.z = ENA.Count;
			break;
		case Chacter.ENA1:
			if(Lv > ENA1.Count-1)
			{
				Lv = ENA1.Count-1;
			}
			if(Lv < 0)
			{
				Lv = 0;
			}
			a = ENA1[Lv];
			a.z = ENA1.Count;
			break;
		case Chacter.ENB:
			if(Lv > ENB.Count-1)
			{
				Lv = ENB.Count-1;
			}
			if(Lv < 0)
			{
				Lv = 0;
			}
			a = ENB[Lv];
			a.z = ENB.Count;
			break;
		// ENB1 at any level of 1 or more returns (120, 200, 2), the one EN result whose y is not
		// 100.
		case Chacter.ENB1:
			if(Lv > ENB1.Count-1)
			{
				Lv = ENB1.Count-1;
			}
			if(Lv < 0)
			{
				Lv = 0;
			}
			a = ENB1[Lv];
			a.z = ENB1.Count;
			break;
		case Chacter.ENC:
			if(Lv > ENC.Count-1)
			{
				Lv = ENC.Count-1;
			}
			if(Lv < 0)
			{
				Lv = 0;
			}
			a = ENC[Lv];
			a.z = ENC.Count;
			break;
		case Chacter.ENC1:
			if(Lv > ENC1.Count-1)
			{
				Lv = ENC1.Count-1;
			}
			if(Lv < 0)
			{
				Lv = 0;
			}
			a = ENC1[Lv];
			a.z = ENC1.Count;
			break;
		case Chacter.END:
			if(Lv > END.Count-1)
			{
				Lv = END.Count-1;
			}
			if(Lv < 0)
			{
				Lv = 0;
			}
			a = END[Lv];
			a.z = END.Count;
			break;
		case Chacter.ENE:
			if(Lv > ENE.Count-1)
			{
				Lv = ENE.Count-1;
			}
			if(Lv < 0)
			{
				Lv = 0;
			}
			a = ENE[Lv];
			a.z = ENE.Count;
			break;
		case Chacter.ENF:
			if(Lv > ENF.Count-1)
			{
				Lv = ENF.Count-1;
			}
			if(Lv < 0)
			{
				Lv = 0;
			}
			a = ENF[Lv];
			a.z = ENF.Count;
			break;
		case Chacter.ENG:
			if(Lv > ENG.Count-1)
			{
				Lv = ENG.Count-1;
			}
			if(Lv < 0)
			{
				Lv = 0;
			}
			a = ENG[Lv];
			a.z = ENG.Count;
			break;
		case Chacter.ENH:
			if(Lv > ENH.Count-1)
			{
				Lv = ENH.Count-1;
			}
			if(Lv < 0)
			{
				Lv = 0;
			}
			a = ENH[Lv];
			a.z = ENH.Count;
			break;
		case Chacter.ENI:
			if(Lv > ENI.Count-1)
			{
				Lv = ENI.Count-1;
			}
			if(Lv < 0)
			{
				Lv = 0;
			}
			a = ENI[Lv];
			a.z = ENI.Count;
			break;
		case Chacter.ENJ:
			if(Lv > ENJ.Count-1)
			{
				Lv = ENJ.Count-1;
			}
			if(Lv < 0)
			{
				Lv = 0;
			}
			a = ENJ[Lv];
			a.z = ENJ.Count;
			break;
		case Chacter.ENK:
			if(Lv > ENK.Count-1)
			{
				Lv = ENK.Count-1;
			}
			if(Lv < 0)
			{
				Lv = 0;
			}
			a = ENK[Lv];
			a.z = ENK.Count;
			break;
		case Chacter.ENL:
			if(Lv > ENL.Count-1)
			{
				Lv = ENL.Count-1;
			}
			if(Lv < 0)
			{
				Lv = 0;
			}
			a = ENL[Lv];
			a.z = ENL.Count;
			break;
		}
		// a is a copy of the row, so changing the returned Vector3 leaves the table unchanged. The
		// lists themselves stay open to change through their public static fields.
		return a;
	}
}
