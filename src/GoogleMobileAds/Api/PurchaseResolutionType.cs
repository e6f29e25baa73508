namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents how the purchase was resolved by the app.
    /// </summary>
    public enum PurchaseResolutionType
    {
        // In-app purchase failed. The inAppPurchase has been successfully initiated, but
        // there was an error recording the purchase resolution.
        Failure,

        // The in-app purchase was successfully recorded by the app. The recommended
        // practice is to grant the product at this point.
        Success,

        // The user canceled the purchase.
        Cancelled,

        // The product identifier is invalid.
        InvalidProduct
    };
}
