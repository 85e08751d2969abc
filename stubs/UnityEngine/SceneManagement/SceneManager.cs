// Stand-in for the Unity engine: scenes by name.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    /// <summary>
    /// How each scene is built, by the name the scripts load; the host composes them.
    /// </summary>
    public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();

    /// <summary>
    /// The scene is built at the end of the running frame.
    /// </summary>
    public static void LoadScene(string sceneName)
    {
        Engine.pendingScene = sceneName;
    }
}
