using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Listens for events fired from the native plugins.
    /// </summary>
	internal interface IAdListener
	{
        // Called when an ad is loaded.
        void FireAdLoaded();

        // Called when an ad request failed.
        void FireAdFailedToLoad(string message);

        // Called when the ad is displayed.
        void FireAdOpened();

        // Called when the ad is closing.
        void FireAdClosing();

        // Called when the ad is closed.
        void FireAdClosed();

        // Called when the ad click caused the user to leave the application.
        void FireAdLeftApplication();
    }

    /// <summary>
    /// Client for controlling banner ads.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Initialize the native banner ad.
        /// </summary>
        /// <param name="adUnitId">The ad unit id of the ad.</param>
        /// <param name="adSize">The desired ad dimensions.</param>
        /// <param name="position">The position o the ad on the screen.</param>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Tells the native plugin to start loading an ad.
        /// </summary>
        /// <param name="request">The desired ad request.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Shows a banner ad, animating its entry if it's hidden.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides the banner ad, animating the ad off screen.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroys the native banner ad.
        /// </summary>
        void DestroyBannerView();
    }

    /// <summary>
    /// Client for controlling interstitial ads.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Initialize the native interstitial ad.
        /// </summary>
        /// <param name="adUnitId">The ad unit id of the ad.</param>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Tells the native plugin to start loading an ad.
        /// </summary>
        /// <param name="request">The desired ad request.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Returns true if the ad has finished loading and is ready to be displayed.
        /// </summary>
        bool IsLoaded();

        /// <summary>
        /// Shows an interstitial ad, overlaying your activity.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Destroys the native interstitial ad.
        /// </summary>
        void DestroyInterstitial();
    }
}
