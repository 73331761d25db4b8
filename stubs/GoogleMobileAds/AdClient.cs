// Plain stand-in for the native Google Mobile Ads SDK, not the SDK: it serves no ad. It keeps what
// it was asked (created, loaded, shown) so that IsLoaded answers truly, and writes each call out.
using UnityEngine;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	internal class AdClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
	{
		private string ad;
		private bool loaded;
		private bool shown;

		public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			ad = "banner " + adUnitId;
			Log("created, " + adSize.width + "x" + adSize.height + " at " + position);
		}

		public void CreateInterstitialAd(string adUnitId)
		{
			ad = "interstitial " + adUnitId;
			Log("created");
		}

		public void LoadAd(AdRequest request)
		{
			loaded = true;
			Log("loaded");
		}

		public bool IsLoaded()
		{
			return loaded && !shown;
		}

		public void ShowBannerView()
		{
			Log("shown");
		}

		public void ShowInterstitial()
		{
			shown = true;
			Log("shown");
		}

		public void HideBannerView()
		{
			Log("hidden");
		}

		public void DestroyBannerView()
		{
			Log("destroyed");
		}

		public void DestroyInterstitial()
		{
			Log("destroyed");
		}

		private void Log(string what)
		{
			Debug.Log("Ad SDK: " + ad + " " + what);
		}
	}
}
