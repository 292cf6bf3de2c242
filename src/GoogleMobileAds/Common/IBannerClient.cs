using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// Client that defines the underlying AdMob Banner interface defining all
    /// operations and callbacks.
    internal interface IBannerClient
    {
        /// The AdLoaded event handler.
        event EventHandler<EventArgs> OnAdLoaded;
        /// The AdFailedToLoad event handler.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        /// The AdOpened event handler.
        event EventHandler<EventArgs> OnAdOpening;
        /// The AdClosed event handler.
        event EventHandler<EventArgs> OnAdClosed;
        /// The LeavingApplication event handler.
        event EventHandler<EventArgs> OnAdLeavingApplication;
        /// Creates a new banner view.
		void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);
        /// Loads a new ad into the banner view.
        void LoadAd(AdRequest request);
        /// Mounts the banner view onto the game view.
        void ShowBannerView();
        /// Unmounts the banner view from the game view.
        void HideBannerView();
        /// Destroys the banner view.
        void DestroyBannerView();
    }
}
