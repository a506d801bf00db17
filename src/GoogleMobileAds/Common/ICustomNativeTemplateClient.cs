namespace GoogleMobileAds.Common
{
     using System;
     using System.Collections.Generic;

     using GoogleMobileAds.Api;

    /// <summary>
    /// Interface for custom native template clients.
    /// </summary>
    public interface ICustomNativeTemplateClient
    {
        /// <summary>
        /// Gets the template id associated with the ad.
        /// </summary>
        string GetTemplateId();


        /// <summary>
        /// Gets the image asset byte array specified by the key.
        /// </summary>
        byte[] GetImageByteArray(string key);

        /// <summary>
        /// Gets the available string assets associated with the ad.
        /// </summary>
        /// <returns>The available string assets associated with the ad.</returns>
        List<string> GetAvailableAssetNames();

        /// <summary>
        /// Gets the string asset associated with the specified key.
        /// </summary>
        /// <returns>The string asset associated with the specified key.</returns>
        /// <param name="key">String asset's key.</param>
        string GetText(string key);

        /// <summary>
        /// Performs the click action for the specified asset.
        /// </summary>
        /// <param name="assetName">Asset name of the uri to invoke.</param>
        void PerformClick(string assetName);

        /// <summary>
        /// Records an impression with Google ad servers.
        /// </summary>
        void RecordImpression();
    }
}
