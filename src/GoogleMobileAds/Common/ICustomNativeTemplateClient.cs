using GoogleMobileAds.Api;
using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    /// Defines an interface that service different platform code.
    ///
    /// All methods return values synchronously.
    internal interface ICustomNativeTemplateClient
    {
        /// Gets id for the Custom Native Template creative.
        string GetTemplateId();

        /// Gets image asset for the the supplied key.
        byte[] GetImageByteArray(string key);

        /// Retrieves the list of available assets keys in the ad.
        List<string> GetAvailableAssetNames();

        /// Gets text assets for the supplied key.
        string GetText(string key);

        /// Performs a default click for given asset name.
        void PerformClick(string assetName);

        /// Records impression explicitly.
        void RecordImpression();
    }
}
