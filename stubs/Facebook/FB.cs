// Stand-in for the Facebook SDK: Init calls back at once; ShareLink prints `share: <url>` and calls
// back with a result that is neither cancelled nor failed and has no post id.
using System;

namespace Facebook.Unity
{
	public delegate void InitDelegate();

	public delegate void HideUnityDelegate(bool isUnityShown);

	public delegate void FacebookDelegate<T>(T result);

	public interface IShareResult
	{
		bool Cancelled { get; }
		string Error { get; }
		string PostId { get; }
	}

	class ShareResult : IShareResult
	{
		public bool Cancelled
		{
			get { return false; }
		}

		public string Error
		{
			get { return null; }
		}

		public string PostId
		{
			get { return null; }
		}
	}

	public static class FB
	{
		public static bool IsInitialized { get; private set; }

		public static void Init(InitDelegate onInitComplete = null, HideUnityDelegate onHideUnity = null, string authResponse = null)
		{
			IsInitialized = true;
			onInitComplete?.Invoke();
		}

		public static void ActivateApp()
		{
		}

		public static void ShareLink(Uri contentURL, string contentTitle = "", string contentDescription = "", Uri photoURL = null, FacebookDelegate<IShareResult> callback = null)
		{
			Console.WriteLine("share: " + contentURL);
			callback?.Invoke(new ShareResult());
		}
	}
}
