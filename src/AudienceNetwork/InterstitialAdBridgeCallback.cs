/*
 * Interstitial callback signatures in plain and error forms; internal variants also receive the
 * ad's unique ID.
 */
using UnityEngine;

namespace AudienceNetwork
{
	public delegate void FBInterstitialAdBridgeCallback ();
	internal delegate void FBInterstitialAdBridgeExternalCallback (int uniqueId);

	public delegate void FBInterstitialAdBridgeErrorCallback (string error);
	internal delegate void FBInterstitialAdBridgeErrorExternalCallback (int uniqueId, string error);
}
