// Stand-in for the Unity engine (not the engine): only what the game's scripts and the host call.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    // The scene asked for, for the host to build in place of the current one.
    public static string sceneToLoad;

    public static void LoadScene(string sceneName)
    {
        sceneToLoad = sceneName;
    }
}
