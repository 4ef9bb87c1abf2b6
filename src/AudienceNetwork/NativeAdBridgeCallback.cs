/*
 * Native ad callback signatures, plus a validation callback taking a success flag; internal
 * variants also receive the ad's unique ID.
 */
namespace AudienceNetwork
{
    public delegate void FBNativeAdBridgeCallback();
    public delegate void FBNativeAdHandlerValidationCallback(bool success);
    internal delegate void FBNativeAdBridgeExternalCallback(int uniqueId);

    public delegate void FBNativeAdBridgeErrorCallback(string error);
    internal delegate void FBNativeAdBridgeErrorExternalCallback(int uniqueId, string error);
}
