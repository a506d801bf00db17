namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enum type to specify different ad types for AdLoader.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// The only member, so it is also the default value, 0.
        /// </summary>
        CustomTemplate
    }
}
