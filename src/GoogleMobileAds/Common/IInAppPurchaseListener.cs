namespace GoogleMobileAds.Common
{
    using Api;

    /// <summary>
    /// Defines an API for handling in-app purchases
    /// </summary>
    internal interface IInAppPurchaseListener
    {
        /// <summary>
        /// Processes a success in app purchase and calls the user implemented IInAppPurchaseHandler callback
        /// </summary>
        /// <param name="result"></param>
        void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);
        /// <summary>
        /// Validates the purchase via the user implemented IInAppPurchaseHandler callback
        /// </summary>
        /// <param name="sku"></param>
        /// <returns></returns>
        bool FireIsValidPurchase(string sku);
    }
}
