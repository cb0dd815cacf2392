using UnityEngine;
using System.Reflection;

public class AndroidPurchases {
	public static shop BuyitemObj;

	// Asks the store for id and hands its answer to the open shop's own callback.
	public static void PurchaseItem(string id){
		Store.Purchase(id, answer);
	}

	static void answer(string id,string receipt,bool paid){
		if(BuyitemObj == null){
			return;
		}
		MethodInfo callback = typeof(shop).GetMethod("buyAppCallback", BindingFlags.Instance | BindingFlags.NonPublic);
		callback.Invoke(BuyitemObj, new object[]{id, receipt, paid});
	}
}
