/*
 * Hands a build index straight to SceneManager.LoadScene, showing no loading screen.
 */
using UnityEngine.SceneManagement;

public class LoadingScreenManager {

    public static void LoadScene(int levelNum)
    {
        SceneManager.LoadScene(levelNum);
    }
}
