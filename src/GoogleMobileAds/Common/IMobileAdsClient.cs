namespace GoogleMobileAds.Common
{
     using GoogleMobileAds.Api;

    /// <summary>
    /// Interface for MobileAdsClient implementations.
    /// </summary>
    public interface IMobileAdsClient
    {
        /// <summary>
        /// Initializes the google mobile ads client with the specified app Id.
        /// </summary>
        /// <param name="appId">App identifier.</param>
        void Initialize(string appId);

        /// <summary>
        /// Sets the application volume.
        /// </summary>
        void SetApplicationVolume(float volume);

        /// <summary>
        /// Sets the application muted property.
        /// </summary>
        void SetApplicationMuted(bool muted);

        /// <summary>
        /// Indicates whether the application should be paused when the iOS view controller
        /// is presented and resumed when dismissed.
        /// </summary>
        void SetiOSAppPauseOnBackground(bool pause);
    }
}
