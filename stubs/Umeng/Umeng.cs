// Stand-in for the Umeng analytics library: records and prints each call; nothing is sent.
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace Umeng
{
	public class Analytics
	{
		// Each call as "method arg,arg,...", GA's calls included.
		public static readonly List<string> calls = new List<string>();
		// No app key or channel is configured.
		public static string AppKey = "";
		public static string ChannelId = "";

		protected static void Record(string method, params object[] args)
		{
			string[] parts = new string[args.Length];
			for (int i = 0; i < args.Length; i++) parts[i] = System.Convert.ToString(args[i], CultureInfo.InvariantCulture);
			string call = method + " " + string.Join(",", parts);
			calls.Add(call);
			Debug.Log("Umeng " + call);
		}

		public static void onResume(string appKey, string channelId) { Record("onResume", appKey, channelId); }
		public static void onPause() { Record("onPause"); }
		public static void onKillProcess() { Record("onKillProcess"); }
	}

	public class GA : Analytics
	{
		public enum PaySource { AppStore }
		public static void Buy(string item, int amount, double price) { Record("Buy", item, amount, price); }
		public static void FailLevel(string level) { Record("FailLevel", level); }
		public static void Pay(double cash, PaySource source, double coin) { Record("Pay", cash, source, coin); }
		public static void Pay(double cash, PaySource source, string item, int amount, double price) { Record("Pay", cash, source, item, amount, price); }
	}
}
