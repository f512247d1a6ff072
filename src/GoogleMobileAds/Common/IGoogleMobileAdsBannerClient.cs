using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    ///     Defines an API a GoogleMobileAdsBannerView uses to communicate with its backing GoogleMobileAds BannerView
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        ///     Creates a banner view.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        ///     Loads an ad.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        ///     Shows a banner view.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        ///     Hides a banner view.
        /// </summary>
        void HideBannerView();

        /// <summary>
        ///     Destroys a banner view.
        /// </summary>
        void DestroyBannerView();
    }
}
