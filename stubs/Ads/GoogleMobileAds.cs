// Stand-in for the Google Mobile Ads plugin's types that the game's GoogleMobileAds/Common
// interfaces name; nothing calls a member of them.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest { }
    public class AdSize { }
    public class AdFailedToLoadEventArgs : EventArgs { }
    public class CustomNativeEventArgs : EventArgs { }
}
