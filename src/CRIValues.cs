/*
 * Critical-strike tables for nine kinds of own unit. init appends six levels to each list. getData
 * picks the list for a Chacter, clamps the level into it and returns that entry with the list's
 * length in z. Global's static constructor calls init before any table is read, and
 * CharacterBase.Start takes x of the result as the unit's critical percent.
 */
using UnityEngine;
using System.Collections.Generic;

public class CRIValues : MonoBehaviour {
	public static List<Vector2> Peasants = new List<Vector2>();
	public static List<Vector2> Swordsmen = new List<Vector2>();
	public static List<Vector2> Pikemen = new List<Vector2>();
	public static List<Vector2> SergeantSwordsmen = new List<Vector2>();
	public static List<Vector2> EagleWarrior = new List<Vector2>();
	public static List<Vector2> ArmouredSwordsmen = new List<Vector2>();
	public static List<Vector2> FeudalKnights = new List<Vector2>();
	public static List<Vector2> RoyalKnights = new List<Vector2>();
	public static List<Vector2> RoyalGuards = new List<Vector2>();
	/// <summary>
	/// Appends and never clears, so each call adds six more entries per list. It must run exactly
	/// once and before getData, because an empty list's clamp ends at index 0 and list[0] then
	/// throws.
	/// </summary>
	public static void init(){
		// The tree names no critical numbers, so these are plain ones: x is the chance in percent,
		// 5 at level 0 and one more per level, y the coins for the next level (the last is never paid).
		// Archers, Warlock and Wizards, whose cards hide the critical icon, the Camp and the enemies
		// have no list here: they never strike critically.
		Peasants.Add (new Vector2(5,300));
		Peasants.Add (new Vector2(6,900));
		Peasants.Add (new Vector2(7,1800));
		Peasants.Add (new Vector2(8,3000));
		Peasants.Add (new Vector2(9,4500));
		Peasants.Add (new Vector2(10,100000000));

		Swordsmen.Add (new Vector2(5,300));
		Swordsmen.Add (new Vector2(6,900));
		Swordsmen.Add (new Vector2(7,1800));
		Swordsmen.Add (new Vector2(8,3000));
		Swordsmen.Add (new Vector2(9,4500));
		Swordsmen.Add (new Vector2(10,100000000));

		Pikemen.Add (new Vector2(5,300));
		Pikemen.Add (new Vector2(6,900));
		Pikemen.Add (new Vector2(7,1800));
		Pikemen.Add (new Vector2(8,3000));
		Pikemen.Add (new Vector2(9,4500));
		Pikemen.Add (new Vector2(10,100000000));

		SergeantSwordsmen.Add (new Vector2(5,300));
		SergeantSwordsmen.Add (new Vector2(6,900));
		SergeantSwordsmen.Add (new Vector2(7,1800));
		SergeantSwordsmen.Add (new Vector2(8,3000));
		SergeantSwordsmen.Add (new Vector2(9,4500));
		SergeantSwordsmen.Add (new Vector2(10,100000000));

		EagleWarrior.Add (new Vector2(5,300));
		EagleWarrior.Add (new Vector2(6,900));
		EagleWarrior.Add (new Vector2(7,1800));
		EagleWarrior.Add (new Vector2(8,3000));
		EagleWarrior.Add (new Vector2(9,4500));
		EagleWarrior.Add (new Vector2(10,100000000));

		ArmouredSwordsmen.Add (new Vector2(5,300));
		ArmouredSwordsmen.Add (new Vector2(6,900));
		ArmouredSwordsmen.Add (new Vector2(7,1800));
		ArmouredSwordsmen.Add (new Vector2(8,3000));
		ArmouredSwordsmen.Add (new Vector2(9,4500));
		ArmouredSwordsmen.Add (new Vector2(10,100000000));

		FeudalKnights.Add (new Vector2(5,300));
		FeudalKnights.Add (new Vector2(6,900));
		FeudalKnights.Add (new Vector2(7,1800));
		FeudalKnights.Add (new Vector2(8,3000));
		FeudalKnights.Add (new Vector2(9,4500));
		FeudalKnights.Add (new Vector2(10,100000000));

		RoyalKnights.Add (new Vector2(5,300));
		RoyalKnights.Add (new Vector2(6,900));
		RoyalKnights.Add (new Vector2(7,1800));
		RoyalKnights.Add (new Vector2(8,3000));
		RoyalKnights.Add (new Vector2(9,4500));
		RoyalKnights.Add (new Vector2(10,100000000));

		RoyalGuards.Add (new Vector2(5,300));
		RoyalGuards.Add (new Vector2(6,900));
		RoyalGuards.Add (new Vector2(7,1800));
		RoyalGuards.Add (new Vector2(8,3000));
		RoyalGuards.Add (new Vector2(9,4500));
		RoyalGuards.Add (new Vector2(10,100000000));


	}

	/// <summary>
	/// Returns (chance, coins, level count). A kind with no case here, such as Archers or an enemy,
	/// leaves list null and gets Vector3.zero, which is a critical chance of 0.
	/// </summary>
	public static Vector3 getData(Chacter chac, int Lv){
		List<Vector2> list = null;
		// Each enum value maps to the static list of the same name.
		switch(chac){
		case Chacter.Peasants:
			list = Peasants;
			break;
		case Chacter.Swordsmen:
			list = Swordsmen;
			break;
		case Chacter.Pikemen:
			list = Pikemen;
			break;
		case Chacter.SergeantSwordsmen:
			list = SergeantSwordsmen;
			break;
		case Chacter.EagleWarrior:
			list = EagleWarrior;
			break;
		case Chacter.ArmouredSwordsmen:
			list = ArmouredSwordsmen;
			break;
		case Chacter.FeudalKnights:
			list = FeudalKnights;
			break;
		case Chacter.RoyalKnights:
			list = RoyalKnights;
			break;
		case Chacter.RoyalGuards:
			list = RoyalGuards;
			break;
		}
		Vector3 v = Vector3.zero;
		if(list != null){
			// Levels are clamped both ways: with six entries, Lv 9 reads index 5, giving (10,
			// 100000000, 6), and Lv -1 reads index 0, giving (5, 300, 6).
			if(Lv > list.Count - 1){
				Lv = list.Count - 1;
			}
			if(Lv < 0){
				Lv = 0;
			}
			v = list[Lv];
			// z is the number of levels, 6 for every list here, whatever Lv was asked for.
			v.z = list.Count;
		}
		return v;
	}
}
