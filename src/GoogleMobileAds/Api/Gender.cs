namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents values for specifying a user's gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Gender value for ad targeting.
        /// </summary>
        Unknown, Male, Female
    };
}
