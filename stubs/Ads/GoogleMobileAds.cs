// Stand-in for the Google Mobile Ads library: a banner that records and prints what it is asked; no ad is fetched or shown.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize("SmartBanner");
		readonly string name;
		AdSize(string name) { this.name = name; }
		public override string ToString() { return name; }
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class BannerView
	{
		// Whether a banner is on screen: a loaded banner shows until hidden.
		public static bool shown;
		readonly string unitId;
		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			unitId = adUnitId;
			Debug.Log("BannerView " + adUnitId + " " + adSize + " " + position);
		}
		public void LoadAd(AdRequest request) { shown = true; Debug.Log("BannerView.LoadAd " + unitId); }
		public void Show() { shown = true; Debug.Log("BannerView.Show " + unitId); }
		public void Hide() { shown = false; Debug.Log("BannerView.Hide " + unitId); }
	}
}
