using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// Describes a client to generate ad loader for native custom template ads.
    internal interface IAdLoaderClient
    {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        /// Load an ad.
        void LoadAd(AdRequest request);
    }
}
