using UnityEngine;

/// <summary>
/// Currently empty; it has no effect when attached.
/// </summary>
public class TEst : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }
}
