namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents positioning of an <see cref="BannerView"/> on the screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Screen anchor for a banner.
        /// </summary>
        Top, Bottom, TopLeft, TopRight, BottomLeft, BottomRight
    };
}
