namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a type of native ad.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Indicates the Google mobile ads SDK pre-defined native ad type or custom template native ad type.
        /// </summary>
        CustomTemplate
    }
}
