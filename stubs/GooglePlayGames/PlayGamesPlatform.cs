// Stand-in for the Play Games plugin: the platform behind Social (stubs/UnityEngine/Social.cs),
// showing each leaderboard's best score as `leaderboard <id>: <score>`.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();

		public static void Activate()
		{
		}

		public void ShowLeaderboardUI()
		{
			foreach (KeyValuePair<string, long> kv in Social.scores)
			{
				Console.WriteLine("leaderboard " + kv.Key + ": " + kv.Value);
			}
		}
	}
}
