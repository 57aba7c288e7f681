using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI; using UnityEngine.SceneManagement;

public class LoadTargetScene : MonoBehaviour
{
    /// <summary>
    /// -1 loads the track stored in selecedMap after a one-second delay. 0 loads at once. Any other
    /// index outside the build list is ignored.
    /// </summary>
    public void LoadSceneNum(int num)
    {
        if (num == -1)  //random level
        {
            sceneIndex = num;
            StartCoroutine(LoadSelectedMap());
        }
        else if(num==0)
        {
            LoadingScreenManager.LoadScene(num);
        }
        else if (num < 0 || num >= SceneManager.sceneCountInBuildSettings)  //undefined levels (bulunmayan index)
        {
            return;
        }
        else    //start selected level
        {
            LoadingScreenManager.LoadScene(num);
        }
    }

    public SelectMap selecedMap;
    private int sceneIndex;
    IEnumerator LoadSelectedMap()
    {
        // The button is disabled from the tap until half a second after the load, so that a second
        // tap cannot start another load.
        GetComponent<Button>().interactable = false;
        yield return new WaitForSeconds(1);
        StartCoroutine(OnIntercactable());
        // The index is read after the delay, so a map selected during that second is still used.
        sceneIndex = selecedMap.selecetMap;
        LoadingScreenManager.LoadScene(sceneIndex);

    }

    IEnumerator OnIntercactable() {
        yield return new WaitForSeconds(0.5f);
        GetComponent<Button>().interactable = true;
    }

    public void RestartLevel()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
}
