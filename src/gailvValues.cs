/*
 * Holds small two-value tables keyed by the Chacter enum and serves them by level. init fills one
 * static List<Vector2> per enum case. getData then picks the list for a Chacter, clamps the
 * requested level into that list's range, and returns the stored pair as x and y with the list's
 * length in z. All state is static and shared, so init must run before any getData call, and only
 * once, since each call appends rather than replaces.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Every member is static, and nothing here reads or writes instance state, so the tables are
/// reached without a component instance.
/// </summary>
public class gailvValues : MonoBehaviour {
	/// <summary>
	/// Each list holds one Vector2 per level, with index 0 the lowest. All lists start empty and
	/// are filled only by init.
	/// </summary>
	public static List<Vector2> Peasants = new List<Vector2> ();
	public static List<Vector2> Swordsmen = new List<Vector2> ();
	public static List<Vector2> Pikemen = new List<Vector2> ();
	public static List<Vector2> SergeantSwordsmen = new List<Vector2> ();
	public static List<Vector2> Archers = new List<Vector2> ();
	public static List<Vector2> EagleWarrior = new List<Vector2> ();
	public static List<Vector2> ArmouredSwordsmen = new List<Vector2> ();
	public static List<Vector2> Warlock = new List<Vector2> ();
	public static List<Vector2> FeudalKnights = new List<Vector2> ();
	public static List<Vector2> RoyalKnights = new List<Vector2> ();
	public static List<Vector2> Wizards = new List<Vector2> ();
	public static List<Vector2> RoyalGuards = new List<Vector2> ();
	public static List<Vector2> Camp = new List<Vector2> ();
	/// <summary>
	/// The EN-prefixed lists are filled and read exactly like the named lists above; only their
	/// values differ.
	/// </summary>
	public static List<Vector2> ENA = new List<Vector2> ();
	public static List<Vector2> ENA1 = new List<Vector2> ();
	public static List<Vector2> ENB = new List<Vector2> ();
	public static List<Vector2> ENB1 = new List<Vector2> ();
	public static List<Vector2> ENC = new List<Vector2> ();
	public static List<Vector2> ENC1 = new List<Vector2> ();
	public static List<Vector2> END = new List<Vector2> ();
	public static List<Vector2> ENE = new List<Vector2> ();
	public static List<Vector2> ENF = new List<Vector2> ();
	public static List<Vector2> ENG = new List<Vector2> ();
	public static List<Vector2> ENH = new List<Vector2> ();
	public static List<Vector2> ENI = new List<Vector2> ();
	public static List<Vector2> ENJ = new List<Vector2> ();
	public static List<Vector2> ENK = new List<Vector2> ();
	public static List<Vector2> ENL = new List<Vector2> ();
	/// <summary>
	/// Appends two entries to each list except Camp, which gets one, so after a single call every
	/// Count is 2 or 1. A second call appends the same entries again, doubling each Count, which
	/// getData then reports in z.
	/// </summary>
	public static void init(){
		Peasants.Add (new Vector2(33,100));
		Peasants.Add (new Vector2(45,200));

		Swordsmen.Add (new Vector2(30,100));
		Swordsmen.Add (new Vector2(45,200));

		Pikemen.Add (new Vector2(20,100));
		Pikemen.Add (new Vector2(45,200));

		SergeantSwordsmen.Add (new Vector2(20,100));
		SergeantSwordsmen.Add (new Vector2(45,200));

		Archers.Add (new Vector2(26,100));
		Archers.Add (new Vector2(45,200));

		EagleWarrior.Add (new Vector2(16,100));
		EagleWarrior.Add (new Vector2(45,200));

		ArmouredSwordsmen.Add (new Vector2(16,100));
		ArmouredSwordsmen.Add (new Vector2(45,200));
	
		Warlock.Add (new Vector2(12,100));
		Warlock.Add (new Vector2(45,200));

		FeudalKnights.Add (new Vector2(10,100));
		FeudalKnights.Add (new Vector2(45,200));

		RoyalKnights.Add (new Vector2(8,100));
		RoyalKnights.Add (new Vector2(45,200));

		Wizards.Add (new Vector2(8,100));
		Wizards.Add (new Vector2(45,200));

		RoyalGuards.Add (new Vector2(8,100));
		RoyalGuards.Add (new Vector2(45,200));

		// With one entry, Camp clamps every level to index 0, so getData returns (0,0,1) for it.
		Camp.Add (new Vector2(0,0));

		ENA.Add (new Vector2(40,100));
		ENA.Add (new Vector2(45,100));

		ENA1.Add (new Vector2(2.5f,100));
		ENA1.Add (new Vector2(3,100));

		ENB.Add (new Vector2(2.5f,100));
		ENB.Add (new Vector2(3,100));

		ENB1.Add (new Vector2(2.5f,100));
		// ENB1 is the only EN list whose second entry changes y as well as x.
		ENB1.Add (new Vector2(3,200));

		ENC.Add (new Vector2(2.5f,100));
		ENC.Add (new Vector2(3,100));

		ENC1.Add (new Vector2(2.5f,100));
		ENC1.Add (new Vector2(3,100));

		END.Add (new Vector2(2.5f,100));
		END.Add (new Vector2(3,100));

		ENE.Add (new Vector2(2.5f,100));
		ENE.Add (new Vector2(3,100));
	
		ENF.Add (new Vector2(2.5f,100));
		ENF.Add (new Vector2(3,100));

		ENG.Add (new Vector2(2.5f,100));
		ENG.Add (new Vector2(3,100));

		ENH.Add (new Vector2(2.5f,100));
		ENH.Add (new Vector2(3,100));
		ENI.Add (new Vector2(2.5f,100));
		ENI.Add (new Vector2(3,100));
		ENJ.Add (new Vector2(2.5f,100));
		ENJ.Add (new Vector2(3,100));
		ENK.Add (new Vector2(2.5f,100));
		ENK.Add (new Vector2(3,100));
		ENL.Add (new Vector2(2.5f,100));
		ENL.Add (new Vector2(3,100));
	}

	/// <summary>
	/// Returns Vector3.zero when chac matches no case. Otherwise it clamps Lv with the upper check
	/// first and the lower check second. On an empty list Lv therefore goes to -1, then to 0, and
	/// the indexer throws ArgumentOutOfRangeException, which is what happens if init has not run.
	/// </summary>
	public static Vector3 getData(Chacter chac,int Lv){
		Vector3 Temp = Vector3.zero;
		switch(chac){
		case Chacter.Peasants:
			// Example: Peasants with Lv 5 has Count 2, so Lv becomes 1 and the result is
			// (45,200,2); Lv -3 becomes 0 and yields (33,100,2).
			if(Lv > Peasants.Count-1){
				Lv = Peasants.Count-1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			Temp = Peasants[Lv];
			// Assigning the Vector2 to a Vector3 leaves z at 0, so z is set afterwards to the list
			// length; the highest valid level is then z - 1.
			Temp.z = Peasants.Count;
			break;

		case Chacter.Swordsmen:
			if(Lv > Swordsmen.Count-1){
				Lv = Swordsmen.Count-1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			Temp = Swordsmen[Lv];
			Temp.z = Swordsmen.Count;
			break;

		case Chacter.Pikemen:
			if(Lv > Pikemen.Count-1){
				Lv = Pikemen.Count-1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			Temp = Pikemen[Lv];
			Temp.z = Pikemen.Count;
			break;
		case Chacter.SergeantSwordsmen:
			if(Lv > SergeantSwordsmen.Count-1){
				Lv = SergeantSwordsmen.Count-1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			Temp = SergeantSwordsmen[Lv];
			Temp.z = SergeantSwordsmen.Count;
			break;
		case Chacter.Archers:
			if(Lv > Archers.Count-1){
				Lv = Archers.Count-1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			Temp = Archers[Lv];
			Temp.z = Archers.Count;
			break;
		case Chacter.EagleWarrior:
			if(Lv > EagleWarrior.Count-1){
				Lv = EagleWarrior.Count-1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			Temp = EagleWarrior[Lv];
			Temp.z = EagleWarrior.Count;
			break;
		case Chacter.ArmouredSwordsmen:
			if(Lv > ArmouredSwordsmen.Count-1){
				Lv = ArmouredSwordsmen.Count-1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			Temp = ArmouredSwordsmen[Lv];
			Temp.z = ArmouredSwordsmen.Count;
			break;
		case Chacter.Warlock:
			if(Lv > Warlock.Count-1){
				Lv = Warlock.Count-1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			Temp = Warlock[Lv];
			Temp.z = Warlock.Count;
			break;
		case Chacter.FeudalKnights:
			if(Lv > FeudalKnights.Count-1){
				Lv = FeudalKnights.Count-1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			Temp = FeudalKnights[Lv];
			Temp.z = FeudalKnights.Count;
			break;
		case Chacter.RoyalKnights:
			if(Lv > RoyalKnights.Count-1){
				Lv = RoyalKnights.Count-1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			Temp = RoyalKnights[Lv];
			Temp.z = RoyalKnights.Count;
			break;
		case Chacter.Wizards:
			if(Lv > Wizards.Count-1){
				Lv = Wizards.Count-1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			Temp = Wizards[Lv];
			Temp.z = Wizards.Count;
			break;
		case Chacter.RoyalGuards:
			if(Lv > RoyalGuards.Count-1){
				Lv = RoyalGuards.Count-1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			Temp = RoyalGuards[Lv];
			Temp.z = RoyalGuards.Count;
			break;
		case Chacter.Camp:
			if(Lv > Camp.Count-1){
				Lv = Camp.Count-1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			Temp = Camp[Lv];
			Temp.z = Camp.Count;
			break;
		// ENA keeps y at 100 in both entries and differs only in x.
		case Chacter.ENA:
			if(Lv > ENA.Count-1){
				Lv = ENA.Count-1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			Temp = ENA[Lv];
			Temp.z = ENA.Count;	
			break;

		case Chacter.ENA1:
			if(Lv > ENA1.Count-1){
				Lv = ENA1.Count-1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			Temp = ENA1[Lv];
			Temp.z = ENA1.Count;	
			break;

		case Chacter.ENB:
			if(Lv > ENB.Count-1){
				Lv = ENB.Count-1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			Temp = ENB[Lv];
			Temp.z = ENB.Count;	
			break;

		case Chacter.ENB1:
			if(Lv > ENB1.Count-1){
				Lv = ENB1.Count-1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			Temp = ENB1[Lv];
			Temp.z = ENB1.Count;	
			break;

		case Chacter.ENC:
			if(Lv > ENC.Count-1){
				Lv = ENC.Count-1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			Temp = ENC[Lv];
			Temp.z = ENC.Count;	
			break;

		case Chacter.ENC1:
			if(Lv > ENC1.Count-1){
				Lv = ENC1.Count-1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			Temp = ENC1[Lv];
			Temp.z = ENC1.Count;	
			break;

		case Chacter.END:
			if(Lv > END.Count-1){
				Lv = END.Count-1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			Temp = END[Lv];
			Temp.z = END.Count;	
			break;

		case Chacter.ENE:
			if(Lv > ENE.Count-1){
				Lv = ENE.Count-1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			Temp = ENE[Lv];
			Temp.z = ENE.Count;	
			break;

		case Chacter.ENF:
			if(Lv > ENF.Count-1){
				Lv = ENF.Count-1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			Temp = ENF[Lv];
			Temp.z = ENF.Count;	
			break;

		case Chacter.ENG:
			if(Lv > ENG.Count-1){
				Lv = ENG.Count-1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			Temp = ENG[Lv];
			Temp.z = ENG.Count;	
			break;

		case Chacter.ENH:
			if(Lv > ENH.Count-1){
				Lv = ENH.Count-1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			Temp = ENH[Lv];
			Temp.z = ENH.Count;	
			break;

		case Chacter.ENI:
			if(Lv > ENI.Count-1){
				Lv = ENI.Count-1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			Temp = ENI[Lv];
			Temp.z = ENI.Count;	
			break;

		case Chacter.ENJ:
			if(Lv > ENJ.Count-1){
				Lv = ENJ.Count-1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			Temp = ENJ[Lv];
			Temp.z = ENJ.Count;	
			break;

		case Chacter.ENK:
			if(Lv > ENK.Count-1){
				Lv = ENK.Count-1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			Temp = ENK[Lv];
			Temp.z = ENK.Count;	
			break;

		case Chacter.ENL:
			if(Lv > ENL.Count-1){
				Lv = ENL.Count-1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			Temp = ENL[Lv];
			Temp.z = ENL.Count;	
			break;
		}
		// Temp is a struct copy, so changing the returned vector does not alter the stored tables.
		return Temp;
	}
}
