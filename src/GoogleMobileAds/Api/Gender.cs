namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender values specify for the passed keyword.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown comes first, so it is the default value of Gender.
        /// </summary>
        Unknown,
        Male,
        Female
    };
}
