// Stand-in for the PreviewLabs PlayerPrefs plug-in: it hands on to UnityEngine.PlayerPrefs, so that
// the game's two prefs stores are one.
namespace PreviewLabs
{
	public static class PlayerPrefs
	{
		public static int GetInt(string key, int defaultValue)
		{
			return UnityEngine.PlayerPrefs.GetInt(key, defaultValue);
		}

		public static void SetInt(string key, int value)
		{
			UnityEngine.PlayerPrefs.SetInt(key, value);
		}

		public static float GetFloat(string key, float defaultValue)
		{
			return UnityEngine.PlayerPrefs.GetFloat(key, defaultValue);
		}

		public static void SetFloat(string key, float value)
		{
			UnityEngine.PlayerPrefs.SetFloat(key, value);
		}

		public static void Flush()
		{
			UnityEngine.PlayerPrefs.Save();
		}
	}
}
