/*
 * Defines the platform ad loader contract: subscribe to the failure and custom-template-loaded
 * events, then call LoadAd with a request.
 */
using System;
namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    /// <summary>
    /// Base interface for AdLoaderClient
    /// </summary>
    public interface IAdLoaderClient
    {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        void LoadAd(AdRequest request);
    }
}
