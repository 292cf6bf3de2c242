using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// The type of native ad to request.
    public enum NativeAdType
    {
        /// Ad with a template ID and assets defined by a stream intended for backend use.
        CustomTemplate
    }
}
