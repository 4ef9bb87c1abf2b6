// Stand-in for Unity Ads: ready once initialised; Show prints `ad: unityads <placement> shown` and
// reports a finished view.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		static bool initialized;

		public static void Initialize(string gameId, bool testMode)
		{
			initialized = true;
		}

		public static bool IsReady(string placementId)
		{
			return initialized;
		}

		public static void Show(string placementId, ShowOptions options)
		{
			Console.WriteLine("ad: unityads " + placementId + " shown");
			options.resultCallback(ShowResult.Finished);
		}
	}
}
