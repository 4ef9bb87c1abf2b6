namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the native ad type.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Custom Template.
        /// </summary>
        CustomTemplate
    }
}
