namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Supports use cases where an ad will include an in-app purchase product
    /// defined by the app.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Process an in-app purchase.
        /// </summary>
        /// <param name="purchase">Custom in-app purchase instance.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
