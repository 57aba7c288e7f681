/// <summary>
/// Unity component whose public methods load a scene by name or quit the application.
/// </summary>
public class Gecis : UnityEngine.MonoBehaviour
{
    public Gecis()
    {
    }

    public void BolumYukle(string yukleBolum)
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene(yukleBolum);
    }

    public void OyundanCik()
    {
        UnityEngine.Application.Quit();

        // Application.Quit is ignored in the Unity editor, so this log is the only visible effect
        // there.
        UnityEngine.Debug.Log("Cikildi");
    }
}
