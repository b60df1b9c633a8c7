namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Constants for specifying native ad types.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Custom native template ads.
        /// </summary>
        CustomTemplate
    }
}
