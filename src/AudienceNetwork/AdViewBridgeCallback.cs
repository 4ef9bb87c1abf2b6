/*
 * Ad view callback signatures; the internal variants add the ad's unique integer ID for routing.
 */
namespace AudienceNetwork
{
    public delegate void FBAdViewBridgeCallback();
    internal delegate void FBAdViewBridgeExternalCallback(int uniqueId);

    public delegate void FBAdViewBridgeErrorCallback(string error);
    internal delegate void FBAdViewBridgeErrorExternalCallback(int uniqueId, string error);   
}
