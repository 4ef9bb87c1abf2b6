using System;
using System.IO;
using AudienceNetwork.Utility;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

/// <summary>
/// Starts the host's program afresh for a test and runs host commands, returning what they printed.
/// </summary>
static class Play
{
	/// <summary>
	/// Empty PlayerPrefs but the given key=value lines, the given remote config, seed 1, ads filled.
	/// </summary>
	public static string Start(string prefs = "", string config = "")
	{
		string file = Path.GetTempFileName();
		File.WriteAllText(file, prefs);
		PlayerPrefs.Load(file);
		File.WriteAllText(file, config);
		Environment.SetEnvironmentVariable("REMOTE_CONFIG_FILE", file);
		AdRequest.NoFill = false;
		AdUtility.NoFill = false;
		UnityEngine.Random.InitState(1);
		Engine.quit = false;
		Program.Start();
		return Run("wait 0.1");
	}

	/// <summary>
	/// Classic mode with the tutorial skipped, once the round has started.
	/// </summary>
	public static Game Classic(string prefs = "", string config = "")
	{
		Start("key_skip_simple=1\n" + prefs, config);
		Run("click Mainmenu onClickPlayClassic", "wait 2.5");
		return Game.goGame.GetComponent<Game>();
	}

	public static T Find<T>() where T : Component
	{
		foreach (GameObject root in Engine.Roots)
		{
			T[] found = root.GetComponentsInChildren<T>(true);
			if (found.Length > 0)
			{
				return found[0];
			}
		}
		return null;
	}

	/// <summary>
	/// A script's exception, which the engine prints to standard error, fails the test.
	/// </summary>
	public static string Run(params string[] commands)
	{
		TextWriter console = Console.Out;
		TextWriter errors = Console.Error;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Console.SetError(output);
		try
		{
			foreach (string c in commands)
			{
				Program.Run(c);
			}
		}
		finally
		{
			Console.SetOut(console);
			Console.SetError(errors);
		}
		Assert.DoesNotContain("Exception", output.ToString());
		return output.ToString();
	}

	/// <summary>
	/// From the menu into a level's round, once its panels have slid in.
	/// </summary>
	public static Game Level(int level)
	{
		Run("click Mainmenu onClickPlayNow", "click EpisodeSelect onclickCity", "click Level(Clone)#" + level + " onClick", "wait 2.5");
		return Game.goGame.GetComponent<Game>();
	}

	/// <summary>
	/// The board row as show prints it.
	/// </summary>
	public static string Row(int row)
	{
		return Run("show").Split('\n')[3 + row];
	}
}
