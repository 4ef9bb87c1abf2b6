// Stand-in for Firebase Analytics: each event is printed as `analytics: <event> <param>=<value>`.
using System;

namespace Firebase.Analytics
{
	/// <summary>
	/// Unlike Firebase, which records screenClass along with the screen name, this stub ignores
	/// screenClass and prints only the screen name.
	/// </summary>
	public static class FirebaseAnalytics
	{
		public const string EventLogin = "login";

		public static void LogEvent(string name)
		{
			Console.WriteLine("analytics: " + name);
		}

		public static void LogEvent(string name, string parameterName, int parameterValue)
		{
			Console.WriteLine("analytics: " + name + " " + parameterName + "=" + parameterValue);
		}

		public static void SetCurrentScreen(string screenName, string screenClass)
		{
			Console.WriteLine("analytics: screen_view screen_name=" + screenName);
		}
	}
}
