// Stand-in for the Chartboost library: records and prints each call; no ad is fetched or shown.
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");
		readonly string name;
		CBLocation(string name) { this.name = name; }
		public override string ToString() { return name; }
	}

	public static class Chartboost
	{
		// Each call as "method location".
		public static readonly List<string> calls = new List<string>();
		static void Record(string call) { calls.Add(call); Debug.Log("Chartboost." + call); }
		public static void cacheInterstitial(CBLocation location) { Record("cacheInterstitial " + location); }
		public static void showInterstitial(CBLocation location) { Record("showInterstitial " + location); }
		public static void cacheMoreApps(CBLocation location) { Record("cacheMoreApps " + location); }
		public static void showMoreApps(CBLocation location) { Record("showMoreApps " + location); }
	}
}
