/*
 * Keeps five static per-level stat tables for items, filled by init and read one entry at a time
 * through getData. Each table is a list whose index is the level, so the order of the Add calls
 * decides which row a level gets. getData clamps the requested level into the table's range. It
 * then writes an unlock value and the table length onto the stored entry before returning it. init
 * must run before getData: on an empty list the clamp ends at index 0 and the lookup throws.
 */
using System.Collections.Generic;
using UnityEngine;

public class ItemsValues:MonoBehaviour
{
	/// <summary>
	/// Shared across the whole program because it is static; each of the five lists holds ten rows
	/// after one init call, and a second call appends another ten, doubling the count that getData
	/// reports.
	/// </summary>
	public static List<ItemClass> ItemsGodsFinger=new List<ItemClass>();
	
	public static List<ItemClass> ItemsBugle=new List<ItemClass>();
	
	public static List<ItemClass> ItemsHeartOfAngel=new List<ItemClass>();
	
	public static List<ItemClass> ItemsSpartansouls=new List<ItemClass>();
	
	public static List<ItemClass> ItemsBoulder=new List<ItemClass>();

	/// <summary>
	/// Appends the rows in level order without clearing the lists first, so calling it again
	/// duplicates every row.
	/// </summary>
	public static void init()
	{
		//神的拇指
		ItemsGodsFinger.Add(new ItemClass(110.00f, 6f, 7f, 960, 0, 120,0));
		ItemsGodsFinger.Add(new ItemClass(150.00f, 6f, 7f, 1960, 0, 150,0));
		ItemsGodsFinger.Add(new ItemClass(190.00f, 7f, 8f, 3520, 0, 180,0));
		ItemsGodsFinger.Add(new ItemClass(230.00f, 7f, 8f, 5110, 0, 200,0));
		ItemsGodsFinger.Add(new ItemClass(260.00f, 7f, 8f, 7900, 0, 230,0));
		ItemsGodsFinger.Add(new ItemClass(300.00f, 8f, 9f, 10110, 0, 250,0));
		ItemsGodsFinger.Add(new ItemClass(330.00f, 8f, 9f, 15300, 0, 280,0));
		ItemsGodsFinger.Add(new ItemClass(370.00f, 8f, 9f, 25200, 0, 300,0));
		ItemsGodsFinger.Add(new ItemClass(400f, 9f, 10f, 32000, 0, 350,0));
		ItemsGodsFinger.Add(new ItemClass(460f, 9f, 10f, 1960, 0, 400,0));
		
		//号角
		ItemsBugle.Add(new ItemClass(1.4f, 5f, 7f, 980, 0, 120,0));
		ItemsBugle.Add(new ItemClass(1.5f, 5f, 7f, 2002, 0, 150,0));
		ItemsBugle.Add(new ItemClass(1.6f, 5f, 7f, 3610, 0, 180,0));
		ItemsBugle.Add(new ItemClass(1.6f, 6f, 8f, 5210, 0, 200,0));
		ItemsBugle.Add(new ItemClass(1.7f, 6f, 8f, 7850, 0, 230,0));
		ItemsBugle.Add(new ItemClass(1.8f, 6f, 8f, 10008, 0, 250,0));
		ItemsBugle.Add(new ItemClass(1.9f, 6f, 9f, 15000, 0, 280,0));
		ItemsBugle.Add(new ItemClass(1.9f, 7f, 9f, 25800, 0, 300,0));
		ItemsBugle.Add(new ItemClass(2.0f, 7f, 9f, 32000, 0, 350,0));
		ItemsBugle.Add(new ItemClass(2.1f, 7f, 10f, 1960, 0, 400,0));
		
		//天使的圣心
		ItemsHeartOfAngel.Add(new ItemClass(55f, 0  , 6f, 550,  0, 100,0));
		ItemsHeartOfAngel.Add(new ItemClass(60f, 0  , 6f, 1220, 0, 120,0));
		ItemsHeartOfAngel.Add(new ItemClass(65f, 0  , 6f, 2010, 0, 150,0));
		ItemsHeartOfAngel.Add(new ItemClass(70f, 0  , 6f, 3200, 0, 180,0));
		ItemsHeartOfAngel.Add(new ItemClass(75f, 0  , 6f, 4950, 0, 200,0));
		ItemsHeartOfAngel.Add(new ItemClass(80f, 0  , 6f, 5300, 0, 220,0));
		ItemsHeartOfAngel.Add(new ItemClass(85f, 0  , 6f, 7800, 0, 240,0));
		ItemsHeartOfAngel.Add(new ItemClass(90f, 0  , 6f, 9300, 0, 270,0));
		ItemsHeartOfAngel.Add(new ItemClass(95f, 0  , 6f, 13800,0, 300,0));
		ItemsHeartOfAngel.Add(new ItemClass(100f, 0  , 6f, 1960, 0, 350, 0));
		
		//斯巴达的战魂
		ItemsSpartansouls.Add(new ItemClass(1.4f, 5f, 7f, 980,  0, 120,0));
		ItemsSpartansouls.Add(new ItemClass(1.5f, 5f, 7f, 2002, 0, 150,0));
		ItemsSpartansouls.Add(new ItemClass(1.6f, 5f, 7f, 3610, 0, 180,0));
		ItemsSpartansouls.Add(new ItemClass(1.6f, 6f, 8f, 5210, 0, 200,0));
		ItemsSpartansouls.Add(new ItemClass(1.7f, 6f, 8f, 7850, 0, 230,0));
		ItemsSpartansouls.Add(new ItemClass(1.8f, 6f, 8f, 10008,0, 250,0));
		ItemsSpartansouls.Add(new ItemClass(1.9f, 6f, 9f, 15000,0, 280,0));
		ItemsSpartansouls.Add(new ItemClass(1.9f, 7f, 9f, 25800,0, 300,0));
		ItemsSpartansouls.Add(new ItemClass(2.0f, 7f, 9f, 32000,0, 350,0));
		ItemsSpartansouls.Add(new ItemClass(2.1f, 7f, 10f, 1960, 0, 400,0));
		
		//爆破
		ItemsBoulder.Add(new ItemClass(3500, 0, 8f, 2000,  0, 200,0));
		ItemsBoulder.Add(new ItemClass(4500, 0, 8f, 3200,  0, 250,0));
		ItemsBoulder.Add(new ItemClass(5100, 0, 9f, 4800,  0, 300,0));
		ItemsBoulder.Add(new ItemClass(6000, 0, 9f, 6600,  0, 350,0));
		ItemsBoulder.Add(new ItemClass(6900, 0, 9f, 8900,  0, 400,0));
		ItemsBoulder.Add(new ItemClass(7900, 0, 10, 10120, 0, 450,0));
		ItemsBoulder.Add(new ItemClass(9000, 0, 10, 18880, 0, 500,0));
		ItemsBoulder.Add(new ItemClass(10100,0, 10, 30100, 0, 550,0));
		ItemsBoulder.Add(new ItemClass(11500,0, 11, 40000, 0, 600,0));
		ItemsBoulder.Add(new ItemClass(12800,0, 11, 960,   0, 700,0));
	}

	/// <summary>
	/// Returns the ItemClass row for item at level Lv, or null when item matches none of the five
	/// cases. Example: getData(ItemsEnum.ItemsBugle, 12) clamps 12 to 9, returns the tenth Bugle
	/// row and sets unlockwv 8 and MAXLV 10; Lv -3 clamps to 0.
	/// </summary>
	public static ItemClass getData(ItemsEnum item, int Lv)
	{
		ItemClass tmp=null;
		switch (item)
		{
			case ItemsEnum.ItemsGodsFinger:
				if (Lv > ItemsGodsFinger.Count - 1)
					Lv = ItemsGodsFinger.Count - 1;
				if (Lv < 0)
					Lv = 0;
				// tmp refers to the object stored in the list, not a copy, so the unlockwv and
				// MAXLV writes below, and any change the caller makes to the result, stay on that
				// row for every later caller.
				tmp = ItemsGodsFinger[Lv];
				tmp.unlockwv = 4;
				// MAXLV is the row count, one more than the highest valid Lv.
				tmp.MAXLV = ItemsGodsFinger.Count;
				break;
			case ItemsEnum.ItemsBugle:
				if (Lv > ItemsBugle.Count - 1)
					Lv = ItemsBugle.Count - 1;
				if (Lv < 0)
					Lv = 0;
				tmp = ItemsBugle[Lv];
				tmp.unlockwv = 8;
				tmp.MAXLV = ItemsBugle.Count;
				break;
			case ItemsEnum.ItemsHeartOfAngel:
				if (Lv > ItemsHeartOfAngel.Count - 1)
					Lv = ItemsHeartOfAngel.Count - 1;
				if (Lv < 0)
					Lv = 0;
				tmp = ItemsHeartOfAngel[Lv];
				tmp.unlockwv = 12;
				tmp.MAXLV = ItemsHeartOfAngel.Count;
				break;
			case ItemsEnum.ItemsSpartansouls:
				if (Lv > ItemsSpartansouls.Count - 1)
					Lv = ItemsSpartansouls.Count - 1;
				if (Lv < 0)
					Lv = 0;
				tmp = ItemsSpartansouls[Lv];
				tmp.unlockwv = 17;
				tmp.MAXLV = ItemsSpartansouls.Count;
				break;
			case ItemsEnum.ItemsBoulder:
				if (Lv > ItemsBoulder.Count - 1)
					Lv = ItemsBoulder.Count - 1;
				if (Lv < 0)
					Lv = 0;
				tmp = ItemsBoulder[Lv];
				// Each item sets a fixed unlockwv of its own: 4, 8, 12, 17 and 23 in case order.
				tmp.unlockwv = 23;
				tmp.MAXLV = ItemsBoulder.Count;
				break;
		}
		return tmp;
	}
}
