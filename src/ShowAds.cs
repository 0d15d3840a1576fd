/*
 * Fronts three ad networks through a lazily created singleton. InitializeAds caches a Chartboost
 * interstitial, creates, loads and shows a top smart banner, and creates and loads an AdMob
 * interstitial. The two AdMob ads use the ids in lcAdmobBanner and lcAdmobIntstl, so those must be
 * set first. The show, hide and visible calls reuse the objects built there and need the matching
 * Initialize call to have run. Each Leadbolt call sets up and loads a display ad with its own
 * section id.
 */
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class ShowAds
{
	private static ShowAds instance;
	
	public int ShowAdCounter;

	public bool isFirstTime;

	public string lcAdmobBanner;
	public string lcAdmobIntstl;
	public string lcLbAlert;
	public string lcLbIntstl;

	BannerView banner;
	
	public InterstitialAd interstitial;

	private ShowAds()
	{
	}
	
	public static ShowAds Instance
	{
		get
		{
			if( instance == null)
			{
				instance = new ShowAds();
			}
			return instance;
		}			
	}

	public void InitializeAds()
	{
		InitializeChartboost ();
		InitializeAdmobBanner ();
		InitializeAdmobInterstitial ();
	}

	public void InitializeChartboost()
	{
		ChartboostSDK.Chartboost.cacheInterstitial (ChartboostSDK.CBLocation.Default);
	}

	public void ShowChartboost()
	{
		ChartboostSDK.Chartboost.showInterstitial (ChartboostSDK.CBLocation.Default);
	}

	public void InitializeAdmobBanner()
	{
		// Show is called straight after LoadAd, without waiting for any load event.
		banner = new BannerView(lcAdmobBanner, AdSize.SmartBanner, AdPosition.Top);
		banner.LoadAd(createAdRequest());
		banner.Show ();
	}

	public void InitializeAdmobInterstitial()
	{
		interstitial = new InterstitialAd (lcAdmobIntstl);
		interstitial.LoadAd (createAdRequest());
	}

	public void ShowAdmobInterstitial()
	{
		interstitial.Show ();
	}

	/// <summary>
	/// Builds a new request with no targeting for each load.
	/// </summary>
	private AdRequest createAdRequest() {
		return new AdRequest.Builder().Build();
	}

	public void VisibleAdmobBanner()
	{
		banner.Show ();
	}

	public void HideAdmobBanner()
	{
		banner.Hide ();
	}

	public void ShowLeadboltAlert()
	{
		// Differs from ShowLeadboltInterstitial only in the section id field it passes.
		AdController.initAdWithSectionId (lcLbAlert, AdController.TYPE_DISPLAY);
		AdController.loadAd ();
	}
	
	public void ShowLeadboltInterstitial()
	{
		AdController.initAdWithSectionId (lcLbIntstl, AdController.TYPE_DISPLAY);
		AdController.loadAd ();
	}
}
