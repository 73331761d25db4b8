using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// The game's ad controller, kept as a static instance: a bottom banner, and an interstitial that
/// is always requested ahead of its showing.
/// </summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	// Google's published test ad units.
	public string bannerAdUnitId = "ca-app-pub-3940256099942544/6300978111";
	public string interstitialAdUnitId = "ca-app-pub-3940256099942544/1033173712";

	private BannerView bannerView;
	private InterstitialAd interstitial;

	public static GoogleMobileAdsDemoScript _instance;

	void Awake()
	{
		_instance = this;
		RequestInterstitial();
	}

	public void RequestBanner()
	{
		bannerView = new BannerView(bannerAdUnitId, AdSize.Banner, AdPosition.Bottom);
		bannerView.LoadAd(new AdRequest());
	}

	public void ShowBanner()
	{
		bannerView.Show();
	}

	void RequestInterstitial()
	{
		interstitial = new InterstitialAd(interstitialAdUnitId);
		interstitial.LoadAd(new AdRequest());
	}

	public void ShowInterstitial()
	{
		if(interstitial.IsLoaded())
			interstitial.Show();
		RequestInterstitial();
	}
}
