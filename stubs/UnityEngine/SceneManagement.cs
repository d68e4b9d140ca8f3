// Stands in for Unity's UnityEngine.SceneManagement.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static void LoadScene(string sceneName)
    {
        // Loads at once, where Unity loads the scene in the next frame.
        Host.objects.Clear();
        Host.scene = sceneName;
        Host.scenes[sceneName]();
    }
}
