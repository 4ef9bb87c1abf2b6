// Stand-in for the Audience Network SDK: a load completes on the next frame, or fails while the
// test-only switch AdUtility.NoFill is on; a shown ad prints `ad: audience <kind> shown`. The
// delegates and AdSize are the SDK's own, in src/AudienceNetwork.
using System;
using UnityEngine;

namespace AudienceNetwork
{
	public class InterstitialAd
	{
		public FBInterstitialAdBridgeCallback InterstitialAdDidLoad;
		public FBInterstitialAdBridgeErrorCallback InterstitialAdDidFailWithError;
		public FBInterstitialAdBridgeCallback InterstitialAdWillLogImpression;
		public FBInterstitialAdBridgeCallback InterstitialAdDidClick;

		public InterstitialAd(string placementId)
		{
		}

		public void Register(GameObject gameObject)
		{
		}

		public void LoadAd()
		{
			Engine.Later(() =>
			{
				if (Utility.AdUtility.NoFill)
				{
					InterstitialAdDidFailWithError("No fill");
				}
				else
				{
					InterstitialAdDidLoad();
				}
			});
		}

		public void Show()
		{
			Console.WriteLine("ad: audience interstitial shown");
		}
	}

	/// <summary>
	/// A disposed view takes no more callbacks and leaves the screen.
	/// </summary>
	public class AdView
	{
		public FBAdViewBridgeCallback AdViewDidLoad;
		public FBAdViewBridgeErrorCallback AdViewDidFailWithError;
		public FBAdViewBridgeCallback AdViewWillLogImpression;
		public FBAdViewBridgeCallback AdViewDidClick;
		bool shown, disposed;

		public AdView(string placementId, AdSize size)
		{
		}

		public void Register(GameObject gameObject)
		{
		}

		public void LoadAd()
		{
			Engine.Later(() =>
			{
				if (disposed)
				{
					return;
				}
				if (Utility.AdUtility.NoFill)
				{
					AdViewDidFailWithError("No fill");
				}
				else
				{
					AdViewDidLoad();
				}
			});
		}

		public void Show(double y)
		{
			shown = true;
			Console.WriteLine("ad: audience banner shown");
		}

		public void Dispose()
		{
			if (shown)
			{
				Console.WriteLine("ad: audience banner hidden");
			}
			shown = false;
			disposed = true;
		}
	}
}

namespace AudienceNetwork.Utility
{
	public static class AdUtility
	{
		/// <summary>
		/// No ad to fill any request: only tests set it.
		/// </summary>
		public static bool NoFill;

		public static double width()
		{
			return Screen.width;
		}

		public static double height()
		{
			return Screen.height;
		}
	}
}
