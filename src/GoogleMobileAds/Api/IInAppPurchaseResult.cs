namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Defines an API for the returned event from a completed in-app purchase
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Sends a consume message for this item so it can be re-purchased later (applicable to in-app items, not subscriptions)
        /// </summary>
        void FinishPurchase();
        /// <summary>
        /// Get's the purchased item id
        /// </summary>
        string ProductId { get;}
    }
}
