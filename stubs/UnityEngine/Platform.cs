// Stand-in for Unity's platform services: Time, Screen, Application, Debug, WWW, PlayerPrefs
// (in memory, loaded from and saved to a key=value file by the host), Resources and the asset
// types that the scripts hold.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width
		{
			get { return 720; }
		}

		public static int height
		{
			get { return 1280; }
		}
	}

	public enum RuntimePlatform
	{
		Android,
		IPhonePlayer
	}

	public static class Application
	{
		public static RuntimePlatform platform
		{
			get { return RuntimePlatform.Android; }
		}

		public static string version
		{
			get { return "1.0"; }
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("open url: " + url);
		}

		public static void Quit()
		{
			Engine.quit = true;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class WWW
	{
		/// <summary>
		/// Percent-encodes, with + for spaces.
		/// </summary>
		public static string EscapeURL(string s)
		{
			return System.Net.WebUtility.UrlEncode(s);
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, string> values = new Dictionary<string, string>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			string v;
			return values.TryGetValue(key, out v) ? int.Parse(v) : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value.ToString();
		}

		public static string GetString(string key, string defaultValue = "")
		{
			string v;
			return values.TryGetValue(key, out v) ? v : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		/// <summary>
		/// Replaces every value with the file's key=value lines; a key may hold spaces.
		/// </summary>
		public static void Load(string path)
		{
			values.Clear();
			foreach (string line in File.ReadAllLines(path))
			{
				int i = line.IndexOf('=');
				if (i > 0)
				{
					values[line.Substring(0, i)] = line.Substring(i + 1);
				}
			}
		}

		public static void Save(string path)
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> kv in values)
			{
				lines.Add(kv.Key + "=" + kv.Value);
			}
			File.WriteAllLines(path, lines);
		}
	}

	public static class Resources
	{
		/// <summary>
		/// A Texture named path when Resources/path.png lies beside the program, else null.
		/// </summary>
		public static Object Load(string path)
		{
			if (!File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")))
			{
				return null;
			}
			return new Texture { name = path };
		}
	}

	public class Texture : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class Material
	{
		public int renderQueue;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}
}
