// Stand-in for the Google Mobile Ads banner: no network; what it loads, shows and hides goes to the engine's log.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class BannerView
	{
		readonly string adUnitId;
		readonly AdPosition position;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.position = position;
		}

		public void LoadAd(AdRequest request)
		{
			Engine.Write("ad admob banner " + adUnitId + " loaded");
		}

		public void Show()
		{
			Engine.Write("ad admob banner " + adUnitId + " shown at " + position);
		}

		public void Hide()
		{
			Engine.Write("ad admob banner " + adUnitId + " hidden");
		}
	}
}
