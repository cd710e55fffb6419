// Stand-in for Unity's scene loading. The host builds each scene's objects when sceneLoaded is
// raised, since Unity's scenes are not here.
using System;

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	public enum LoadSceneMode { Single }

	public static class SceneManager
	{
		static Scene active;
		static string pending;

		/// <summary>Raised after a load has destroyed the old scene's objects; Awake follows.</summary>
		public static event Action<Scene, LoadSceneMode> sceneLoaded;

		/// <summary>Takes effect at the next frame; the last call wins.</summary>
		public static void LoadScene(string sceneName)
		{
			pending = sceneName;
		}

		public static Scene GetActiveScene()
		{
			return active;
		}

		internal static void LoadPending()
		{
			if (pending == null)
			{
				return;
			}
			foreach (GameObject go in Engine.objects)
			{
				go.inScene = false;
			}
			Engine.objects.Clear();
			Engine.invokes.Clear();
			active = new Scene { name = pending };
			pending = null;
			Engine.loading = true;
			sceneLoaded?.Invoke(active, LoadSceneMode.Single);
			Engine.loading = false;
		}
	}
}
