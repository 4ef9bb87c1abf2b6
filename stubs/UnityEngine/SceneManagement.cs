// Stand-in for UnityEngine.SceneManagement: the named scene loads at the end of the current frame.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName)
		{
			Engine.pendingScene = sceneName;
		}

		public static void LoadSceneAsync(string sceneName)
		{
			Engine.pendingScene = sceneName;
		}
	}
}
