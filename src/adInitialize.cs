/*
 * Sets up the AdsManager singleton from IDs entered in the Inspector. On the first Awake of the
 * session it initializes banner, interstitial, Unity Ads, Heyzap, AppLovin and three sized native
 * ads. Each later instance only resets the time scale. The remaining public methods forward
 * straight to AdsManager to show or hide each ad type, request and show rewarded video, or open a
 * test suite.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class adInitialize : MonoBehaviour {

	[SerializeField]  private string BannerId;
	[SerializeField]  private string InterstitialId;  
	[SerializeField]  private string AppLovin_sdk_Key = "YOUR_APPLOVIN_SDK_KEY";
	[SerializeField]  private string unityid;
	[SerializeField]  private string heyzappid;
	[SerializeField]  private string admobRewardedVideo;
	/// <summary>
	/// Static, so it keeps its value across scene loads; the first Awake clears it and every later
	/// Awake skips initialization.
	/// </summary>
	public static bool initializeOnce = true; 

	public string smallNativeID;
	public string mediumNativeID;
	public string largeNativeID;

	public AdPosition smallNativePosition;
	public AdPosition mediumNativePosition;
	public AdPosition largeNativePosition;

	/// <summary>
	/// Width and height pairs for the native ads, given in width-then-height order; e.g. the small
	/// ad defaults to 280 by 80.
	/// </summary>
	public int smallheight = 80;
	public int smallwidth = 280;

	public int mediumheight = 132;
	public int mediumwidth = 280;

	public int largeheight = 250;
	public int largewidth = 280;


    void Awake()
    {
        
        // Runs on every Awake, even when initialization is skipped.
        Time.timeScale = 1f;
		if (initializeOnce) {
			initializeOnce = false;
			AdsManager.BannerAtLeft = true;
			AdsManager.Instance.initAdmobBanner (BannerId);
			AdsManager.Instance.initAdmobInterstitial (InterstitialId);
			AdsManager.Instance.InitUnityadd (unityid);
			AdsManager.Instance.InitHeyzap (heyzappid);
			AdsManager.Instance.InitAppLovin (AppLovin_sdk_Key);
			// AppLovin is initialized with its SDK key before either AppLovin load call is made.
			AdsManager.Instance.LoadAppLovin();
			AdsManager.Instance.LoadApLovinRewardedVideo ();

			// Each native size gets its own ID, size and position; showNativeAds later chooses
			// among them by the strings "small", "medium" or "large".
			AdsManager.Instance.initSmallNativeAd (smallNativeID,smallwidth,smallheight,smallNativePosition );
			AdsManager.Instance.initMediumNativeAd (mediumNativeID,mediumwidth,mediumheight,mediumNativePosition );
			AdsManager.Instance.initLargeNativeAd (largeNativeID,largewidth,largeheight,largeNativePosition);
			
		}
    }
    
    public void hideInterstitial()
    {
        AdsManager.Instance.HideAdmobInterstitial();
    }

	/// <summary>
	/// Requesting uses the serialized rewarded unit ID; showing is a separate call.
	/// </summary>
	public void requestAdmobRewarded()
	{
		AdsManager.Instance.RequestRewardBasedVideo (admobRewardedVideo);
	}

	public void showAdmobRewarded()
	{

		AdsManager.Instance.ShowRewardBasedVideo ();

	}


	public void showSmallNativeAd()
	{
		AdsManager.Instance.showNativeAds ("small");
	}
	public void showmediumNativeAd()
	{
		AdsManager.Instance.showNativeAds ("medium");
	}
	public void showlargeNativeAd()
	{

		AdsManager.Instance.showNativeAds ("large");

	}
    public void showAdmobBanner()
    {
        AdsManager.Instance.showBanner();
    }

	public void hideSmallNativeAd()
	{
		AdsManager.Instance.hideSmallNativeAd ();
	}

	public void hideMediumNativeAd()
	{
		AdsManager.Instance.hideMediumNativeAd ();
	}

	public void hideLargeNativeAd()
	{
		AdsManager.Instance.hideLargeNativeAd ();
		print ("hide large native ad");
	}

	public void hideAdmobBanner()
    {
       AdsManager.Instance.hideBanner();
    }

    public void showAdmobInterstitial()
    {
        AdsManager.Instance.ShowInterstitail();
    }

    public void showApplovinAD()
    {
        AdsManager.Instance.ShowApLovinRewardedVideo();
    }

    public void showUnityAD()
    {
        AdsManager.Instance.ShowUnityADS();
    }

    public void showHeyzap()
    {
        AdsManager.Instance.heyzapShow();
    }

	public void showTestSuite()
	{
		AdsManager.Instance.showTestSuite ();
	}

}
