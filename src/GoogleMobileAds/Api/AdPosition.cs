namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Use this enum to specify the position of a banner ad. For use with the Api's CreateBannerView method.
    /// Note that you can still use SetPosition to position a banner ad (even when the BannerView was created with a ad position.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// If positions are stored or passed as integers, the order matters: Top is 0 and
        /// BottomRight is 5.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
