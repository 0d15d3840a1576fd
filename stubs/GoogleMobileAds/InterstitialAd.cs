// Stand-in for the Google Mobile Ads interstitial: no network; it shows only once loaded, and says so in the engine's log.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			loaded = true;
			Engine.Write("ad admob interstitial " + adUnitId + " loaded");
		}

		public void Show()
		{
			if (loaded)
			{
				Engine.Write("ad admob interstitial " + adUnitId + " shown");
			}
		}
	}
}
