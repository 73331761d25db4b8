using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enum for specifying banner ad positions.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Banner anchors the banner client accepts for CreateBannerView.
        /// </summary>
        Top = 0,
        Bottom = 1
    };

    /// <summary>
    /// Enum for specifying user gender.
    /// </summary>
    public enum Gender
    {
        Unknown,
        Male,
        Female
    };
}
