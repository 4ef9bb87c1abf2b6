// Stand-in for UnityEngine.Social with the Play Games platform behind it: a local player signs in
// at once, and the best score of each leaderboard is kept.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Social
	{
		internal static readonly Dictionary<string, long> scores = new Dictionary<string, long>();

		public static LocalUser localUser { get; } = new LocalUser();

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			long best;
			if (!scores.TryGetValue(board, out best) || score > best)
			{
				scores[board] = score;
			}
			callback(true);
		}
	}

	public class LocalUser
	{
		public bool authenticated { get; private set; }

		public void Authenticate(Action<bool> callback)
		{
			authenticated = true;
			Console.WriteLine("signed in: local player");
			callback(true);
		}
	}
}
