// Stand-in for UnityEngine.SceneManagement: scenes are the builders registered with EngineHost.RegisterScene.
namespace UnityEngine.SceneManagement {
	public struct Scene {
		public string name { get; internal set; }
		public int buildIndex { get; internal set; }
	}

	public static class SceneManager {
		public static void LoadScene(string sceneName) { Engine.LoadScene(Engine.scenes.FindIndex(s => s.Key == sceneName), sceneName); }
		public static void LoadScene(int sceneBuildIndex) { Engine.LoadScene(sceneBuildIndex, null); }
		public static Scene GetActiveScene() {
			int i = Engine.scene;
			return new Scene { name = i < 0 ? "" : Engine.scenes[i].Key, buildIndex = i };
		}
	}
}
