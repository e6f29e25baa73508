namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents an app-defined custom in-app purchase.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product ID for the in-app purchase.
        /// </summary>
        /// <value>The product ID.</value>
        string ProductId { get; }

        /// <summary>
        /// Records the SDK's processing of an in-app purchase.
        /// </summary>
        /// <param name="resolution">The resolution of in-app purchase.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
