/*
 * Drives a car built from separate wheel rigidbodies. Each frame it pushes the rear and front
 * wheels along the car's forward direction, scaled by the vertical axis, and yaws the front wheels
 * by the horizontal axis. Left Shift and Left Control step a gear between 0 and 4, and a switch
 * maps the gear to push force and steering range. Q cycles through the camera objects, leaving
 * exactly one active.
 */
using UnityEngine;

public class Car : MonoBehaviour
{

    public GameObject[] onTekerler;
    public GameObject[] arkaTekerler;
    public GameObject[] kameralar;

    public float hiz;
    public float donmeHizi;
    public int vites;
    int sayi;


    void Update()
    {

        if (Input.GetKeyDown(KeyCode.Q))
        {
            // This advances to the next camera and wraps to 0 past the end: with three cameras the
            // index runs 1, 2, 0, 1.
            sayi++;

            if (sayi >= kameralar.Length)
            {
                sayi = 0;
            }

            // Every camera is switched off before the chosen one is switched on.
            for (int i = 0; i < kameralar.Length; i++)
            {
                kameralar[i].SetActive(false);
            }

            kameralar[sayi].SetActive(true);

        }



        // The rear wheels use hiz as the previous frame's gear left it, because the gear switch
        // runs below. On the very first frame hiz is the inspector value.
        arkaTekerler[0].GetComponent<Rigidbody>().AddForce(transform.forward * hiz * Input.GetAxis("Vertical"));
        arkaTekerler[1].GetComponent<Rigidbody>().AddForce(transform.forward * hiz * Input.GetAxis("Vertical"));


        if (Input.GetKeyDown(KeyCode.LeftShift))
        {
            vites++;
            // The gear is capped at 4 here and floored at 0 below.
            if(vites >= 4)
            {
                vites = 4;
            }
        }

        if (Input.GetKeyDown(KeyCode.LeftControl))
        {
            vites--;
            if (vites <= 0)
            {
                vites = 0;
            }
        }

        // Higher gears give more force but a narrower steering angle. Gear 0 gives no force and
        // the widest steering, 40. A vites value outside 0 to 4 leaves hiz and donmeHizi
        // unchanged.
        switch (vites)
        {

            case 0:
                hiz = 0;
                donmeHizi = 40;
                break;

            case 1:
                hiz = 50;
                donmeHizi = 30;
                break;

            case 2:
                hiz = 90;
                donmeHizi = 20;
                break;

            case 3:
                hiz = 130;
                donmeHizi = 20;
                break;

            case 4:
                hiz = 170;
                donmeHizi = 15;
                break;


        }

        // The front wheels are pushed twice as hard as the rear. In gear 2 at full throttle the
        // front force factor is 180, against 90 at the rear.
        onTekerler[0].GetComponent<Rigidbody>().AddForce(transform.forward * hiz *2* Input.GetAxis("Vertical"));
        onTekerler[1].GetComponent<Rigidbody>().AddForce(transform.forward * hiz *2* Input.GetAxis("Vertical"));

        // Each front wheel's local yaw is set to the car's yaw plus input times donmeHizi, keeping
        // the wheel's own x and z angles. Full right in gear 1 puts the wheel 30 degrees off the
        // body.
        onTekerler[0].transform.localEulerAngles = new Vector3(onTekerler[0].transform.localEulerAngles.x, transform.localEulerAngles.y + Input.GetAxis("Horizontal") * donmeHizi, onTekerler[0].transform.localEulerAngles.z);
        onTekerler[1].transform.localEulerAngles = new Vector3(onTekerler[1].transform.localEulerAngles.x, transform.localEulerAngles.y + Input.GetAxis("Horizontal") * donmeHizi, onTekerler[1].transform.localEulerAngles.z);

    }

}
