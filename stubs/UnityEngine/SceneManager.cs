// Stand-in for the Unity engine: scene loading, not Unity itself. Scenes are not built here; a load
// keeps only the objects marked DontDestroyOnLoad and makes the scene asked for the active one.
namespace UnityEngine.SceneManagement
{
    public readonly record struct Scene(string name, int buildIndex);

    public static class SceneManager
    {
        static Scene active;
        static Scene? pending;

        public static void LoadScene(int sceneBuildIndex) => pending = new Scene(null, sceneBuildIndex);
        public static void LoadScene(string sceneName) => pending = new Scene(sceneName, -1);
        public static Scene GetActiveScene() => active;

        internal static void Apply()
        {
            if (pending is not Scene next) return;
            pending = null;
            foreach (var o in PlayerLoop.objects.ToArray())
                if (!o.keep && o.transform.parent == null) Object.Destroy(o);
            active = next;
        }

        internal static void Reset() => (active, pending) = (default, null);
    }
}
