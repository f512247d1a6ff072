namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Defines an API for handling in-app purchases
    /// </summary>
    public interface IInAppPurchaseHandler
    {
        /// <summary>
        /// The public key for your app, created via the Google Play Developer console
        /// </summary>
        string AndroidPublicKey { get;}
        /// <summary>
        /// Callback for handling a finished purchase
        /// </summary>
        /// <param name="result"></param>
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);
        /// <summary>
        /// Callback for handling an in app purchase within the app itself (instead of using broadcasted intent)
        /// </summary>
        /// <param name="sku"></param>
        /// <returns></returns>
        bool IsValidPurchase(string sku);

    }
}
