// A plain stand-in for the Unity engine, holding only the members that the scripts and the example call.
using System;

namespace UnityEngine.SceneManagement;

public struct Scene
{
    public int buildIndex;
}

public static class SceneManager
{
    static Scene active;
    public static event Action<Scene> sceneLoaded;
    public static Scene GetActiveScene() => active;

    public static void LoadScene(int sceneBuildIndex)
    {
        if (sceneBuildIndex < 0)
        {
            Console.Error.WriteLine($"Cannot load scene: invalid build index {sceneBuildIndex}");
            return;
        }
        // Loads at once; Unity loads next frame.
        GameObject.scene.Clear();
        active.buildIndex = sceneBuildIndex;
        sceneLoaded?.Invoke(active);
    }
}
