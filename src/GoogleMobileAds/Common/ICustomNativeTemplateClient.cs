namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;
    using System.Collections.Generic;

    /// <summary>
    /// Assets are read by name, and GetAvailableAssetNames lists those names. An asset is either an
    /// image or text, so GetImageByteArray and GetText can each return null.
    /// </summary>
    internal interface ICustomNativeTemplateClient
    {
        // Gets the template id.
        string GetTemplateId();

        // Gets the image as a byte array for the given assey name, or null if the
        // underlying mapping does not correspond to an image.
        byte[] GetImageByteArray(string key);

        // Gets all available asset names.
        List<string> GetAvailableAssetNames();

        // Gets the text corresponding to the given asset name, or null if the
        // underlying mapping does not correspond to a text.
        string GetText(string key);

        // Trigger the click action corresponding to the given asset name.
        void PerformClick(string assetName);

        // Records an impression.
        void RecordImpression();
    }
}
