using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// Defines the underlying client interface for the NativeExpressAdView class.
    ///
    /// This interface is implemented by platform-specific shims which serve as code
    /// delegates to the underlying platform-specific SDKs.
    internal interface INativeExpressAdClient
    {
        event EventHandler<EventArgs> OnAdLoaded;
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<EventArgs> OnAdOpening;
        event EventHandler<EventArgs> OnAdClosed;
        event EventHandler<EventArgs> OnAdLeavingApplication;


		/// <summary>
		/// Creates the view that the later load, show, hide and destroy calls act on.
		/// </summary>
		void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowNativeExpressAdView();

        void HideNativeExpressAdView();

        void DestroyNativeExpressAdView();
    }
}
