/*
 * Loads the scene named after the SceneType member, e.g. MainScene.
 */
using UnityEngine.SceneManagement;

public class AppScene
{
    public static void Load(SceneType sceneType)
    {
        SceneManager.LoadScene(sceneType.ToString());
    }
}
