/*
 * Passes "Unity" and a fixed version string to the static setWrapper method of a given Java class.
 */
using UnityEngine;

namespace UMGameAnalyticsLibForAndroid{
	public class UMGameAnalyticsTool
	{
		private const string version = "1.4";
		public static void Init(object mobclickAgent){
			// Any argument that isn't an AndroidJavaClass throws InvalidCastException here; null
			// gets past the cast and then fails on the call below.
			AndroidJavaClass agent = (AndroidJavaClass) mobclickAgent;
			agent.CallStatic ("setWrapper","Unity", version);
		}
	}
}
