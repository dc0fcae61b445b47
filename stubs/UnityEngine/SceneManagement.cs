// Plain stand-in for Unity's scene manager (not Unity's code): a load waits for the start of the
// next frame, where Engine applies it.
namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.pendingScene = sceneName;
        }

        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            LoadScene(sceneName);
        }
    }
}
