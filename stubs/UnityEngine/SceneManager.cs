// Stands in for UnityEngine.SceneManagement: scenes are not built here; loading one makes it the
// active scene by name (Single mode), and the operation is done from the next frame on.
namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single = 0,
        Additive = 1
    }

    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        internal static string s_ActiveScene = "";

        public static Scene GetActiveScene() { return new Scene { name = s_ActiveScene }; }

        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single) s_ActiveScene = sceneName;
            return new NextFrame();
        }

        sealed class NextFrame : AsyncOperation
        {
            readonly int m_Frame = Time.frameCount;

            internal override bool Poll() { return Time.frameCount > m_Frame; }
        }
    }
}
