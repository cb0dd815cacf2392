/*
 * Holds static per-level tables of two-number pairs for each character type, filled by init and
 * read through getData. Each list's index is the level, so the Add order fixes the level of every
 * pair. getData clamps the level into the list's range. It returns the pair widened to a Vector3
 * whose z holds the number of levels in that list. Player unit lists get four rows, Camp one and
 * each EN list two, so z tells the caller where a type tops out. init must run first, since an
 * empty list makes the lookup throw.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Derives from MonoBehaviour but is used here only through static members, so the tables exist
/// once no matter how many instances are attached.
/// </summary>
public class SpeedValues:MonoBehaviour
{
	/// <summary>
	/// Like the lists below, public and static: any code may add or change rows, and getData reads
	/// whatever the list holds at that moment.
	/// </summary>
	public static List<Vector2> Peasants=new List<Vector2>();

	public static List<Vector2> Swordsmen=new List<Vector2>();
	
	public static List<Vector2> Pikemen=new List<Vector2>();

	public static List<Vector2> SergeantSwordsmen=new List<Vector2>();

	public static List<Vector2> Archers=new List<Vector2>();

	public static List<Vector2> EagleWarrior=new List<Vector2>();

	public static List<Vector2> ArmouredSwordsmen=new List<Vector2>();

	public static List<Vector2> Warlock=new List<Vector2>();

	public static List<Vector2> FeudalKnights=new List<Vector2>();

	public static List<Vector2> RoyalKnights=new List<Vector2>();

	public static List<Vector2> Wizards=new List<Vector2>();

	public static List<Vector2> RoyalGuards=new List<Vector2>();

	/// <summary>
	/// Camp gets a single row after init, so every level maps to index 0.
	/// </summary>
	public static List<Vector2> Camp=new List<Vector2>();

	/// <summary>
	/// The EN and EN1 style lists are separate even where their rows match, so one can be changed
	/// without touching the other.
	/// </summary>
	public static List<Vector2> ENA=new List<Vector2>();

	public static List<Vector2> ENA1=new List<Vector2>();

	public static List<Vector2> ENB=new List<Vector2>();

	public static List<Vector2> ENB1=new List<Vector2>();

	public static List<Vector2> ENC=new List<Vector2>();

	public static List<Vector2> ENC1=new List<Vector2>();

	public static List<Vector2> END=new List<Vector2>();

	public static List<Vector2> ENE=new List<Vector2>();

	public static List<Vector2> ENF=new List<Vector2>();

	public static List<Vector2> ENG=new List<Vector2>();

	public static List<Vector2> ENH=new List<Vector2>();

	public static List<Vector2> ENI=new List<Vector2>();

	public static List<Vector2> ENJ=new List<Vector2>();

	public static List<Vector2> ENK=new List<Vector2>();

	public static List<Vector2> ENL=new List<Vector2>();

    /// <summary>
    /// Appends rows without clearing, so a second call doubles every list and the z value getData
    /// reports. SergeantSwordsmen and Archers are filled in a different order from their field
    /// declarations, which does not matter because each list is filled on its own.
    /// </summary>
    public static void init()
	{
		// Rows within a list go from level 0 upward; the last row of each unit list carries a very
		// large second value, far above the rows before it.
		Peasants.Add(new Vector2(2.5f, 60));
		Peasants.Add(new Vector2(3f, 460));
		Peasants.Add(new Vector2(3.5f, 1260));
		Peasants.Add(new Vector2(4f, 100000000f));

		Swordsmen.Add(new Vector2(2.5f, 200));
		Swordsmen.Add(new Vector2(2.8f, 800));
		Swordsmen.Add(new Vector2(3.0f, 2300));
		Swordsmen.Add(new Vector2(3.3f, 999999f));

		Pikemen.Add(new Vector2(2.5f, 200));
		Pikemen.Add(new Vector2(2.7f, 800));
		Pikemen.Add(new Vector2(2.9f, 2200));
		// 10000000000f fits a float, which is what Vector2 components are, though it would
		// overflow if written as an int literal.
		Pikemen.Add(new Vector2(3.1f, 10000000000f));

		Archers.Add(new Vector2(2.7f, 200));
		Archers.Add(new Vector2(3f, 1200));
		Archers.Add(new Vector2(3.3f, 4000));
		Archers.Add(new Vector2(3.6f, 100000000f));

		SergeantSwordsmen.Add(new Vector2(2.5f, 300));
		SergeantSwordsmen.Add(new Vector2(2.8f, 1000));
		SergeantSwordsmen.Add(new Vector2(3f, 2600));
		SergeantSwordsmen.Add(new Vector2(3.3f, 1000000000f));

		EagleWarrior.Add(new Vector2(2.7f, 1200));
		EagleWarrior.Add(new Vector2(3f, 4000));
		EagleWarrior.Add(new Vector2(3.2f, 9000));
		EagleWarrior.Add(new Vector2(3.5f, 100000000f));

		Warlock.Add(new Vector2(2.5f, 1200));
		Warlock.Add(new Vector2(2.8f, 4500));
		Warlock.Add(new Vector2(3.2f, 10000));
		Warlock.Add(new Vector2(3.5f, 999999f));

		ArmouredSwordsmen.Add(new Vector2(2.2f, 500));
		ArmouredSwordsmen.Add(new Vector2(2.5f, 2500));
		ArmouredSwordsmen.Add(new Vector2(2.8f, 5500));
		ArmouredSwordsmen.Add(new Vector2(3f, 9999999f));

		FeudalKnights.Add(new Vector2(3.6f, 1500));
		FeudalKnights.Add(new Vector2(3.9f, 3500));
		FeudalKnights.Add(new Vector2(4.4f, 12000));
		FeudalKnights.Add(new Vector2(5f, 9999999f));


		RoyalGuards.Add(new Vector2(2.3f, 2000));
		RoyalGuards.Add(new Vector2(2.6f, 4500));
		RoyalGuards.Add(new Vector2(2.9f, 9000));
		RoyalGuards.Add(new Vector2(3.2f, 1000000000f));


		Wizards.Add(new Vector2(2.5f, 2000));
		Wizards.Add(new Vector2(2.6f, 4500));
		Wizards.Add(new Vector2(2.7f, 8000));
		Wizards.Add(new Vector2(3f, 100000000f));

		RoyalKnights.Add(new Vector2(3.6f, 3000));
		RoyalKnights.Add(new Vector2(3.9f, 10000));
		RoyalKnights.Add(new Vector2(4.4f, 24000));
		RoyalKnights.Add(new Vector2(5f, 9999999f));

		Camp.Add(new Vector2(0f, 0f));
		
		// Enemy lists have two rows each, so getData caps their level at 1 and reports z as 2.
		ENA.Add(new Vector2(2.5f, 100));
		ENA.Add(new Vector2(3f, 100));
		
		ENA1.Add(new Vector2(2.5f, 100));
		ENA1.Add(new Vector2(3f, 100));
		
		ENB.Add(new Vector2(2.5f, 100));
		ENB.Add(new Vector2(3f, 100));
		
		ENB1.Add(new Vector2(2.5f, 100));
		// ENB1 is the only EN list whose second row differs from its first in the second value,
		// 200 against 100.
		ENB1.Add(new Vector2(3f, 200));
		
		ENC.Add(new Vector2(2.5f, 100));
		ENC.Add(new Vector2(3f, 100));
		
		ENC1.Add(new Vector2(2.5f, 100));
		ENC1.Add(new Vector2(3f, 100));
		
		END.Add(new Vector2(2.5f, 100));
		END.Add(new Vector2(3f, 100));
		
		ENE.Add(new Vector2(2.5f, 100));
		ENE.Add(new Vector2(3f, 100));
		
		ENF.Add(new Vector2(2.5f, 100));
		ENF.Add(new Vector2(3f, 100));
		
		ENG.Add(new Vector2(2.5f, 100));
		ENG.Add(new Vector2(3f, 100));
		
		ENH.Add(new Vector2(2.5f, 100));
		ENH.Add(new Vector2(3f, 100));
		
		ENI.Add(new Vector2(2.5f, 100));
		ENI.Add(new Vector2(3f, 100));
		
		ENJ.Add(new Vector2(2.5f, 100));
		ENJ.Add(new Vector2(3f, 100));
		
		ENK.Add(new Vector2(2.5f, 100));
		ENK.Add(new Vector2(3f, 100));
		
		ENL.Add(new Vector2(2.5f, 100));
		ENL.Add(new Vector2(3f, 100));
	}

	/// <summary>
	/// Returns the pair for chac at level Lv as (x, y, count). Example: getData(Chacter.Swordsmen,
	/// 2) gives (3.0, 2300, 4); Lv 9 clamps to 3 and gives (3.3, 999999, 4); Lv -1 clamps to 0. A
	/// chac value not handled by any case leaves tmp at Vector3.zero, whose z of 0 no filled list
	/// can produce.
	/// </summary>
	public static Vector3 getData(Chacter chac, int Lv)
	{
		Vector3 tmp=Vector3.zero;
		switch (chac)
		{
			case Chacter.Peasants:
				if (Lv > Peasants.Count - 1)
					Lv = Peasants.Count - 1;
				if (Lv < 0)
					Lv = 0;
				// Vector2 converts implicitly to Vector3 with z set to 0, and both are structs, so
				// tmp is a copy: writing z here never alters the stored row.
				tmp = Peasants[Lv];
				tmp.z = Peasants.Count;
				break;
			case Chacter.Swordsmen:
				if (Lv > Swordsmen.Count - 1)
					Lv = Swordsmen.Count - 1;
				if (Lv < 0)
					Lv = 0;
				tmp = Swordsmen[Lv];
				tmp.z = Swordsmen.Count;
				break;
			case Chacter.Pikemen:
				if (Lv > Pikemen.Count - 1)
					Lv = Pikemen.Count - 1;
				if (Lv < 0)
					Lv = 0;
				tmp = Pikemen[Lv];
				tmp.z = Pikemen.Count;
				break;
			case Chacter.SergeantSwordsmen:
				if (Lv > SergeantSwordsmen.Count - 1)
					Lv = SergeantSwordsmen.Count - 1;
				if (Lv < 0)
					Lv = 0;
				tmp = SergeantSwordsmen[Lv];
				tmp.z = SergeantSwordsmen.Count;
				break;
			case Chacter.Archers:
				if (Lv > Archers.Count - 1)
					Lv = Archers.Count - 1;
				if (Lv < 0)
					Lv = 0;
				tmp = Archers[Lv];
				tmp.z = Archers.Count;
				break;
			case Chacter.EagleWarrior:
				if (Lv > EagleWarrior.Count - 1)
					Lv = EagleWarrior.Count - 1;
				if (Lv < 0)
					Lv = 0;
				tmp = EagleWarrior[Lv];
				tmp.z = EagleWarrior.Count;
				break;
			case Chacter.ArmouredSwordsmen:
				if (Lv > ArmouredSwordsmen.Count - 1)
					Lv = ArmouredSwordsmen.Count - 1;
				if (Lv < 0)
					Lv = 0;
				tmp = ArmouredSwordsmen[Lv];
				tmp.z = ArmouredSwordsmen.Count;
				break;
			case Chacter.Warlock:
				if (Lv > Warlock.Count - 1)
					Lv = Warlock.Count - 1;
				if (Lv < 0)
					Lv = 0;
				tmp = Warlock[Lv];
				tmp.z = Warlock.Count;
				break;
			case Chacter.FeudalKnights:
				if (Lv > FeudalKnights.Count - 1)
					Lv = FeudalKnights.Count - 1;
				if (Lv < 0)
					Lv = 0;
				tmp = FeudalKnights[Lv];
				tmp.z = FeudalKnights.Count;
				break;
			case Chacter.RoyalKnights:
				if (Lv > RoyalKnights.Count - 1)
					Lv = RoyalKnights.Count - 1;
				if (Lv < 0)
					Lv = 0;

				tmp = RoyalKnights[Lv];
				tmp.z = RoyalKnights.Count;
				break;
			case Chacter.Wizards:
				if (Lv > Wizards.Count - 1)
					Lv = Wizards.Count - 1;
				if (Lv < 0)
					Lv = 0;
				tmp = Wizards[Lv];
				tmp.z = Wizards.Count;
				break;
			case Chacter.RoyalGuards:
				if (Lv > RoyalGuards.Count - 1)
					Lv = RoyalGuards.Count - 1;
				if (Lv < 0)
					Lv = 0;
				tmp = RoyalGuards[Lv];
				tmp.z = RoyalGuards.Count;
				break;
			// With one row, every Lv for Camp clamps to 0, giving (0, 0, 1).
			case Chacter.Camp:
				if (Lv > Camp.Count - 1)
					Lv = Camp.Count - 1;
				if (Lv < 0)
					Lv = 0;
				tmp = Camp[Lv];
				tmp.z = Camp.Count;
				break;
			case Chacter.ENA:
				if (Lv > ENA.Count - 1)
					Lv = ENA.Count - 1;
				if (Lv < 0)
					Lv = 0;
				tmp = ENA[Lv];
				tmp.z = ENA.Count;
				break;
			case Chacter.ENA1:
				if (Lv > ENA1.Count - 1)
					Lv = ENA1.Count - 1;
				if (Lv < 0)
					Lv = 0;
				tmp = ENA1[Lv];
				tmp.z = ENA1.Count;
				break;
			case Chacter.ENB:
				if (Lv > ENB.Count - 1)
					Lv = ENB.Count - 1;
				if (Lv < 0)
					Lv = 0;
				tmp = ENB[Lv];
				tmp.z = ENB.Count;
				break;
			case Chacter.ENB1:
				if (Lv > ENB1.Count - 1)
					Lv = ENB1.Count - 1;
				if (Lv < 0)
					Lv = 0;
				tmp = ENB1[Lv];
				tmp.z = ENB1.Count;
				break;
			case Chacter.ENC:
				if (Lv > ENC.Count - 1)
					Lv = ENC.Count - 1;
				if (Lv < 0)
					Lv = 0;
				tmp = ENC[Lv];
				tmp.z = ENC.Count;
				break;
			case Chacter.ENC1:
				if (Lv > ENC1.Count - 1)
					Lv = ENC1.Count - 1;
				if (Lv < 0)
					Lv = 0;
				tmp = ENC1[Lv];
				tmp.z =ENC1.Count;
				break;
			case Chacter.END:
				if (Lv > END.Count - 1)
					Lv = END.Count - 1;
				if (Lv < 0)
					Lv = 0;
				tmp = END[Lv];
				tmp.z = END.Count;
				break;
			case Chacter.ENE:
				if (Lv > ENE.Count - 1)
					Lv = ENE.Count - 1;
				if (Lv < 0)
					Lv = 0;
				tmp = ENE[Lv];
				tmp.z = ENE.Count;
				break;
			case Chacter.ENF:
				if (Lv > ENF.Count - 1)
					Lv = ENF.Count - 1;
				if (Lv < 0)
					Lv = 0;
				tmp = ENF[Lv];
				tmp.z = ENF.Count;
				break;
			case Chacter.ENG:
				if (Lv > ENG.Count - 1)
					Lv = ENG.Count - 1;
				if (Lv < 0)
					Lv = 0;
				tmp = ENG[Lv];
				tmp.z = ENG.Count;
				break;
			case Chacter.ENH:
				if (Lv > ENH.Count - 1)
					Lv = ENH.Count - 1;
				if (Lv < 0)
					Lv = 0;
				tmp = ENH[Lv];
				tmp.z = ENH.Count;
				break;
			case Chacter.ENI:
				if (Lv > ENI.Count - 1)
					Lv =ENI.Count - 1;
				if (Lv < 0)
					Lv = 0;
				tmp = ENI[Lv];
				tmp.z = ENI.Count;
				break;
			case Chacter.ENJ:
				if (Lv > ENJ.Count - 1)
					Lv = ENJ.Count - 1;
				if (Lv < 0)
					Lv = 0;
				tmp = ENJ[Lv];
				tmp.z = ENJ.Count;
				break;
			case Chacter.ENK:
				if (Lv > ENK.Count - 1)
					Lv = ENK.Count - 1;
				if (Lv < 0)
					Lv = 0;
				tmp = ENK[Lv];
				tmp .z= ENK.Count;
				break;
			case Chacter.ENL:
				if (Lv > ENL.Count - 1)
					Lv = ENL.Count - 1;
				if (Lv < 0)
					Lv = 0;
				tmp = ENL[Lv];
				// Every case follows the same clamp, copy and count steps; a new character type
				// needs its own field, rows in init and a case here, or getData returns
				// Vector3.zero for it.
				tmp.z = ENL.Count;
				break;
		}
		return tmp;
	}
}
