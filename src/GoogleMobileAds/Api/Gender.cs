namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Specify gender for targeting purpose
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is 0, which makes it the default value of an unset Gender.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
