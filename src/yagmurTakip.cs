using UnityEngine;

public class yagmurTakip : MonoBehaviour
{
    public Transform RigidBikes;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void LateUpdate()
    {
        // Keeps the rain effect 10 units above the followed body every frame, after movement, so
        // it never lags behind.
        transform.position = new Vector3(RigidBikes.transform.position.x, RigidBikes.transform.position.y + 10, RigidBikes.transform.position.z);
    }
}
