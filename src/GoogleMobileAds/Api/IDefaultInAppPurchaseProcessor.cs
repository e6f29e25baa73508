namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Supports use cases where an ad will include an in-app purchase
    /// product defined by an app's purchase system.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes a successful in-app purchase.
        /// </summary>
        /// <param name="result">The in-app purchase result.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Determines if the specified SKU is a valid purchase.
        /// </summary>
        /// <returns><c>true</c> if valid; otherwise, <c>false</c>.</returns>
        /// <param name="sku">SKU to validate.</param>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Android public key for in-app purchase validation.
        /// </summary>
        /// <value>The android public key.</value>
        string AndroidPublicKey { get; }
    }
}
