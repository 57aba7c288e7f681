/*
 * Copies this object's render visibility into the isVisibleCar flag of each listed wheel collider,
 * using Unity's visibility and render callbacks.
 */
using UnityEngine;

public class MeshCloser : MonoBehaviour {
    bool onRender = true;
    public RCC_WheelCollider[] myWheelColliders = new RCC_WheelCollider[4];
    
    /// <summary>
    /// Unity calls these when the renderer on this object enters or leaves any camera's view.
    /// </summary>
    void OnBecameVisible() {
        for (int i = 0; i < myWheelColliders.Length; i++) {
            myWheelColliders[i].isVisibleCar = true;
        }
    }
    void OnBecameInvisible() {
        for (int i = 0; i < myWheelColliders.Length; i++) {
            myWheelColliders[i].isVisibleCar = false;
        }
    }
    
    /// <summary>
    /// onRender starts true and nothing in this class changes it, so each render call marks every
    /// wheel visible again.
    /// </summary>
    void OnWillRenderObject() {
        if (onRender == true) {
            for (int i = 0; i < myWheelColliders.Length; i++) {
                myWheelColliders[i].isVisibleCar = true;
            }
        }else if(onRender == false) {
            for (int i = 0; i < myWheelColliders.Length; i++) {
                myWheelColliders[i].isVisibleCar = false;
            }
        }
       

    }

}
