/*
 * Holds leaderboard and achievement identifiers as compile-time string constants, so callers refer
 * to each one by name instead of repeating the string.
 */
using UnityEngine;
public static class GPGSIds
{
	public const string leaderboard_stars = "YOUR_LEADERBOARD_STARS_ID";
	public const string leaderboard_higher_score_simple = "YOUR_LEADERBOARD_HIGHER_SCORE_SIMPLE_ID";
	/// <summary>
	/// The achievement constants are named by lever count: 1, 5, 10, 15 and 20.
	/// </summary>
	public const string achievement_lever_20 = "YOUR_ACHIEVEMENT_LEVER_20_ID";
	public const string achievement_lever_1 = "YOUR_ACHIEVEMENT_LEVER_1_ID";
	public const string achievement_lever_10 = "YOUR_ACHIEVEMENT_LEVER_10_ID";
	public const string achievement_lever_5 = "YOUR_ACHIEVEMENT_LEVER_5_ID";
	public const string achievement_lever_15 = "YOUR_ACHIEVEMENT_LEVER_15_ID";
	public const string leaderboard_higher_score = "YOUR_LEADERBOARD_HIGHER_SCORE_ID";
}
