// Stand-in for the Google Mobile Ads (AdMob) SDK: a load completes on the next frame, or fails
// while the test-only switch AdRequest.NoFill is on; a shown ad prints `ad: admob <kind> shown`.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		/// <summary>
		/// No ad to fill any request: only tests set it.
		/// </summary>
		public static bool NoFill;

		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public enum AdPosition
	{
		Top,
		Bottom
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}

	/// <summary>
	/// A banner shows once it has loaded, unless it was hidden.
	/// </summary>
	public class BannerView
	{
		bool loaded, hidden;

		public BannerView(string adUnitId, AdSize size, AdPosition position)
		{
		}

		public void LoadAd(AdRequest request)
		{
			Engine.Later(() =>
			{
				loaded = !AdRequest.NoFill;
				if (loaded && !hidden)
				{
					Show();
				}
			});
		}

		public void Show()
		{
			hidden = false;
			if (loaded)
			{
				Console.WriteLine("ad: admob banner shown");
			}
		}

		public void Hide()
		{
			hidden = true;
			Console.WriteLine("ad: admob banner hidden");
		}
	}

	public class InterstitialAd
	{
		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		public InterstitialAd(string adUnitId)
		{
		}

		public void LoadAd(AdRequest request)
		{
			Engine.Later(() =>
			{
				if (AdRequest.NoFill)
				{
					OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs());
				}
				else
				{
					OnAdLoaded?.Invoke(this, EventArgs.Empty);
				}
			});
		}

		public void Show()
		{
			Console.WriteLine("ad: admob interstitial shown");
		}
	}

	/// <summary>
	/// Nothing in the game listens to the rewarded video's events, so a load has nothing to tell.
	/// </summary>
	public class RewardBasedVideoAd
	{
		public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();

		public void LoadAd(AdRequest request, string adUnitId)
		{
		}
	}
}
