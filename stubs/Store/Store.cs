// Stand-in for the app store's billing: the game's products and their prices; every purchase answers unpaid unless a test sets paid.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Store
{
	// Only a test sets this: then every purchase answers paid.
	public static bool paid;

	// Product id (shopItems in lower case) and price, the cash shop.deal reports to analytics.
	public static readonly Dictionary<string, double> prices = new Dictionary<string, double>
	{
		{ "coins20000", 6 }, { "coins50000", 12 }, { "coins250000", 50 }, { "coins1200000", 198 },
		{ "life3", 12 }, { "life8", 25 }, { "life20", 68 }, { "life50", 128 }
	};

	// The price as the store shows it.
	public static string PriceLong(string id) { return prices[id].ToString("0.00", CultureInfo.InvariantCulture); }

	// Answers a purchase with (id, receipt, paid) once its purchase flow is over: two frames on, after the frame it opens in.
	public static void Purchase(string id, Action<string, string, bool> answer)
	{
		Debug.Log("Store.Purchase " + id + (paid ? " paid" : " unpaid"));
		bool isPaid = paid;
		Engine.Later(2, () => answer(id, isPaid ? "receipt " + id : string.Empty, isPaid));
	}
}
