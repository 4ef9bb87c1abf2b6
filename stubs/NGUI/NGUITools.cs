// Stand-in for NGUI's NGUITools and Localization.
using UnityEngine;

public static class NGUITools
{
	public static float soundVolume = 1;

	/// <summary>
	/// Instantiates prefab under parent at local zero.
	/// </summary>
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = Object.Instantiate(prefab);
		go.transform.parent = parent.transform;
		go.transform.localPosition = Vector3.zero;
		return go;
	}

	/// <summary>
	/// Detaches the object (or the object of a Transform) at once and destroys it.
	/// </summary>
	public static void Destroy(Object obj)
	{
		Object.Destroy(obj is Transform t ? t.gameObject : obj);
	}

	/// <summary>
	/// No sound device here: a clip plays silently.
	/// </summary>
	public static void PlaySound(AudioClip clip, float volume = 1)
	{
	}
}

public static class Localization
{
	public static string Get(string key)
	{
		return key;
	}
}
