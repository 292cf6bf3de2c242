// Stand-in for the ads plugin (AdMob, Unity Ads, Heyzap and AppLovin behind one manager), an outside
// service that is not rebuilt. It shows no ad: it keeps the state its callers change and logs each
// call, so a run shows which ad the game asked for.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AdMobAndUnity
{
    public class AdsManager
    {
        public static AdsManager Instance { get; set; } = new AdsManager();
        public static bool BannerAtLeft;

        /// <summary>Every call, in order.</summary>
        public readonly List<string> Calls = new List<string>();
        /// <summary>The networks and ad units set up, in order.</summary>
        public readonly List<string> Initialised = new List<string>();
        public bool BannerShown;
        /// <summary>"small", "medium", "large", or null when no native ad is up.</summary>
        public string NativeShown;

        void Log(string call)
        {
            Calls.Add(call);
            Debug.Log("[ads] " + call);
        }

        void Init(string what, string id)
        {
            Initialised.Add(what);
            Log("init " + what + " " + id);
        }

        public void initAdmobBanner(string id) => Init("admob banner", id);
        public void initAdmobInterstitial(string id) => Init("admob interstitial", id);
        public void InitUnityadd(string id) => Init("unity ads", id);
        public void InitHeyzap(string id) => Init("heyzap", id);
        public void InitAppLovin(string sdkKey) => Init("applovin", sdkKey);
        public void initSmallNativeAd(string id, int width, int height, Enum position) => Init("small native", id + " " + width + "x" + height + " " + position);
        public void initMediumNativeAd(string id, int width, int height, Enum position) => Init("medium native", id + " " + width + "x" + height + " " + position);
        public void initLargeNativeAd(string id, int width, int height, Enum position) => Init("large native", id + " " + width + "x" + height + " " + position);
        public void LoadAppLovin() => Log("LoadAppLovin");
        public void LoadApLovinRewardedVideo() => Log("LoadApLovinRewardedVideo");
        public void RequestRewardBasedVideo(string id) => Log("RequestRewardBasedVideo " + id);

        public void showBanner()
        {
            BannerShown = true;
            Log("showBanner");
        }

        public void hideBanner()
        {
            BannerShown = false;
            Log("hideBanner");
        }

        public void showNativeAds(string size)
        {
            NativeShown = size;
            Log("showNativeAds " + size);
        }

        void HideNative(string size)
        {
            if (NativeShown == size) NativeShown = null;
            Log("hide " + size + " native");
        }

        public void hideSmallNativeAd() => HideNative("small");
        public void hideMediumNativeAd() => HideNative("medium");
        public void hideLargeNativeAd() => HideNative("large");
        public void ShowInterstitail() => Log("ShowInterstitail");
        public void HideAdmobInterstitial() => Log("HideAdmobInterstitial");
        public void ShowRewardBasedVideo() => Log("ShowRewardBasedVideo");
        public void ShowApLovinRewardedVideo() => Log("ShowApLovinRewardedVideo");
        public void ShowUnityADS() => Log("ShowUnityADS");
        public void heyzapShow() => Log("heyzapShow");
        public void showTestSuite() => Log("showTestSuite");
        public void showRewardedUnity() => Log("showRewardedUnity");
        public void Levelpaused() => Log("Levelpaused");
        public void Levelquit() => Log("Levelquit");
        public void levelfailed() => Log("levelfailed");
        public void Levelcomplete() => Log("Levelcomplete");
    }
}
