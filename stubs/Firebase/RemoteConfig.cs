// Stand-in for Firebase Remote Config: defaults, and a fetch that reads key=value lines from the
// file named by the environment variable REMOTE_CONFIG_FILE (none: the fetch fails).
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace Firebase.RemoteConfig
{
	public enum LastFetchStatus
	{
		Success,
		Failure,
		Pending
	}

	public enum FetchFailureReason
	{
		Throttled,
		Error
	}

	public class ConfigInfo
	{
		public LastFetchStatus LastFetchStatus { get; internal set; } = LastFetchStatus.Pending;
		public FetchFailureReason LastFetchFailureReason { get; internal set; }
	}

	public struct ConfigValue
	{
		public string StringValue { get; internal set; }

		public long LongValue
		{
			get
			{
				long v;
				return long.TryParse(StringValue, out v) ? v : 0;
			}
		}
	}

	public static class FirebaseRemoteConfig
	{
		static readonly Dictionary<string, string> defaults = new Dictionary<string, string>();
		static Dictionary<string, string> fetched = new Dictionary<string, string>();
		static Dictionary<string, string> active = new Dictionary<string, string>();

		public static ConfigInfo Info { get; } = new ConfigInfo();

		public static void SetDefaults(IDictionary<string, object> values)
		{
			foreach (KeyValuePair<string, object> kv in values)
			{
				defaults[kv.Key] = kv.Value.ToString();
			}
		}

		/// <summary>
		/// The active value, else the default, else 0 and "".
		/// </summary>
		public static ConfigValue GetValue(string key)
		{
			string v;
			if (!active.TryGetValue(key, out v) && !defaults.TryGetValue(key, out v))
			{
				v = "";
			}
			return new ConfigValue { StringValue = v };
		}

		/// <summary>
		/// cacheExpiration is ignored here, unlike Firebase, which reuses values fetched within
		/// that span; here the fetch also finishes before returning.
		/// </summary>
		public static Task FetchAsync(TimeSpan cacheExpiration)
		{
			string path = Environment.GetEnvironmentVariable("REMOTE_CONFIG_FILE");
			if (string.IsNullOrEmpty(path) || !File.Exists(path))
			{
				Info.LastFetchStatus = LastFetchStatus.Failure;
				Info.LastFetchFailureReason = FetchFailureReason.Error;
				return Task.CompletedTask;
			}
			fetched = new Dictionary<string, string>();
			foreach (string line in File.ReadAllLines(path))
			{
				int i = line.IndexOf('=');
				if (i > 0)
				{
					fetched[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
				}
			}
			Info.LastFetchStatus = LastFetchStatus.Success;
			return Task.CompletedTask;
		}

		/// <summary>
		/// Always true here; Firebase returns false when nothing was fetched or it was already
		/// activated.
		/// </summary>
		public static bool ActivateFetched()
		{
			active = new Dictionary<string, string>(fetched);
			return true;
		}
	}
}
