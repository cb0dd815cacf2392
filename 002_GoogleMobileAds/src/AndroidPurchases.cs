using UnityEngine;
using System.Collections;
using System.Reflection;

public class AndroidPurchases {
	public static shop BuyitemObj;

	// Hands the answer for id to the open shop's own callback; no store is joined here, so it is unpaid.
	public static void PurchaseItem(string id){
		Debug.Log("AndroidPurchases.PurchaseItem " + id);
		answer(id, string.Empty, false);
	}

	static void answer(string id,string receipt,bool paid){
		if(BuyitemObj == null){
			return;
		}
		MethodInfo callback = typeof(shop).GetMethod("buyAppCallback", BindingFlags.Instance | BindingFlags.NonPublic);
		callback.Invoke(BuyitemObj, new object[]{id, receipt, paid});
	}
}
