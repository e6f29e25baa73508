namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a successful, default in-app purchase completed by the user.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the product ID of the in-app purchase.
        /// </summary>
        /// <value>The product ID.</value>
        string ProductId { get; }

        /// <summary>
        /// Finishes the in-app purchase.
        /// </summary>
        void FinishPurchase();
    }
}
