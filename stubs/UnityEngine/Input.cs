// Stand-in for UnityEngine.Input: the keys and touches that the host fed for the current frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();

		public static Touch[] touches { get; internal set; } = new Touch[0];

		public static bool GetKeyDown(KeyCode key)
		{
			return keys.Contains(key);
		}
	}

	public enum KeyCode
	{
		LeftArrow,
		RightArrow,
		UpArrow,
		DownArrow,
		Escape
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Ended
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}
}
