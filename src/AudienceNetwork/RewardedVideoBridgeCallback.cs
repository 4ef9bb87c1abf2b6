/*
 * Rewarded video callback signatures in plain and error forms; internal variants also receive the
 * ad's unique ID.
 */
namespace AudienceNetwork
{
    public delegate void FBRewardedVideoAdBridgeCallback();
    internal delegate void FBRewardedVideoAdBridgeExternalCallback(int uniqueId);

    public delegate void FBRewardedVideoAdBridgeErrorCallback(string error);
    internal delegate void FBRewardedVideoAdBridgeErrorExternalCallback(int uniqueId, string error);
}
