using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    /// <summary> Interface for the CustomNativeTemplateAd object. </summary>
    public interface ICustomNativeTemplateClient
    {
        /// <summary>
        /// Image assets come back as raw bytes and text assets as strings, each looked up by key.
        /// </summary>
        string GetTemplateId();

        byte[] GetImageByteArray(string key);

        /// <summary> Returns an array of the names of all the available assets.</summary>
        List<string> GetAvailableAssetNames();

        string GetText(string key);

        void PerformClick(string assetName);

        void RecordImpression();
    }
}
