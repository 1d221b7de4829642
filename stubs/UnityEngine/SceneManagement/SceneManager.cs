// Stand-in for Unity's SceneManager: loading a scene drops the objects not kept by DontDestroyOnLoad on the next frame (scenes hold no content here).
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            AsyncOperation op = new AsyncOperation();
            PlayerHost.s_sceneLoads.Add(op);
            return op;
        }
    }
}
