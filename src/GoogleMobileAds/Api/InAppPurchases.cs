namespace GoogleMobileAds.Api
{
    /// The purchase resolution type.
    public enum PurchaseResolutionType
    {
        /// The purchase check failed or no Product ID mapping could be done.
        Failure,

        /// Valid purchase.
        Success,

        /// The user cancelled the purchase.
        Cancelled,

        /// The Product ID provided is not known by the application.
        InvalidProduct
    }

    /// Interface for custom in app purchase processor.
    ///
    /// See AbstractInAppPurchaseProcessor for helper methods.
    public interface ICustomInAppPurchase
    {
        /// Gets the product ID.
        string ProductId { get; }

        /// Records the resolution type.
        void RecordResolution(PurchaseResolutionType resolution);
    }

    /// Interface for handling in app purchase events from ads.
    public interface ICustomInAppPurchaseProcessor
    {
        /// Process the in app purchase.
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }

    /// Interface for default in app purchase processor.
    ///
    /// See #DefaultInAppPurchaseProcessor for a straight forward implementation.
    public interface IDefaultInAppPurchaseProcessor
    {
        /// Called when a valid, completed in app purchase event fires.
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// Check for a valid SKU.
        bool IsValidPurchase(string sku);

        /// Gets the android public key.
        string AndroidPublicKey { get; }
    }

    /// Interface for in app purchase processor results.
    public interface IInAppPurchaseResult
    {
        /// Gets the product ID.
        string ProductId { get; }

        /// Finishes the purchase.
        void FinishPurchase();
    }
}
