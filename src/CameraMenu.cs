/*
 * Eases the menu camera toward one of four preset viewpoints, or back to its starting pose,
 * depending on which of four public flags is set. Start records the starting pose. Each Update
 * moves the camera part of the way toward the chosen target and turns it toward the matching
 * look-at transform. The flags are checked in a fixed order, so if several are true the first one
 * wins. The multiplayer menu item sets these flags from outside.
 */
using UnityEngine;

public class CameraMenu : MonoBehaviour {

    /// <summary>
    /// The position and rotation captured in Start, returned to when no flag is set.
    /// </summary>
    Vector3 start;
    Quaternion basrot;

    public bool singleplayer;
    public bool multiplayer;
    public bool settings;
    public bool shop;

    public Transform SinglePos;
    public Transform MulitplayerPos;
    public Transform SettingsPos;
    public Transform ShopPos;

    public Transform SingleBak;
    public Transform MultiBak;
    public Transform SettingBak;
    public Transform ShopBak;

    /// <summary>
    /// These are easing factors, multiplied by Time.deltaTime each frame.
    /// </summary>
    public float KameraHiz;
    public float KameraRot;

    void Start () {

        start = transform.position;
        basrot = transform.rotation;
    }
	
	void Update () {

        if (singleplayer)
        {
            // Lerping from the current position gives exponential easing. At 60 fps with KameraHiz
            // 3, t is 0.05, so each frame covers 5% of the remaining gap and the camera never
            // quite arrives. A t of 1 or more snaps it straight to the target.
            transform.position = Vector3.Lerp(transform.position, SinglePos.position, Time.deltaTime* KameraHiz);
            // The look direction is recomputed from the camera's current position every frame, so
            // the camera keeps aiming at SingleBak while it travels.
            transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(SingleBak.transform.position - transform.position), Time.deltaTime * KameraRot);
        }
        else if (multiplayer)
        {

            transform.position = Vector3.Lerp(transform.position, MulitplayerPos.position, Time.deltaTime* KameraHiz);
            transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(MultiBak.transform.position - transform.position), Time.deltaTime * KameraRot);
        }
        else if (settings)
        {
            transform.position = Vector3.Lerp(transform.position, SettingsPos.position, Time.deltaTime* KameraHiz);
            transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(SettingBak.transform.position - transform.position), Time.deltaTime * KameraRot);

        }
        else if (shop)
        {
            transform.position = Vector3.Lerp(transform.position, ShopPos.position, Time.deltaTime*KameraHiz);
            transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(ShopBak.transform.position - transform.position), Time.deltaTime * KameraRot);


        }
        else
        {
            // With no flag set, the camera eases back to the pose recorded in Start.
            transform.position = Vector3.Lerp(transform.position, start, Time.deltaTime* KameraHiz);
            transform.rotation = Quaternion.Lerp(transform.rotation, basrot, Time.deltaTime * KameraRot);


        }

    }
}
