using UnityEngine;

public class carpAlgila : MonoBehaviour
{

    public Rigidbody bikeRigid;
    private float bikeSpeed;

    public Transform test;
    public GameObject Checkkk;

    void Start()
    {


    }
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        // Converts m/s to km/h rounded to one decimal; 2.5 m/s gives 9.0.
        bikeSpeed = (Mathf.Round(bikeRigid.velocity.magnitude * 3.6f * 10)) * 0.1f;

        if (bikeSpeed > 7.5f)
        {
            if (other.tag != "Terrain")
            {

                if (Application.loadedLevel != 22)
                {

                    if (PlayerPrefs.GetInt("check") > 0)
                    {
                        if (PlayerPrefs.GetInt("Reklam") != 1)
                        {
                            // Shows Checkkk at most once per 60 seconds, measured against the
                            // stored "olum" time; a time from an earlier run is later than this
                            // run's clock and does not count.
                            if (Time.time > PlayerPrefs.GetFloat("olum") + 60 || Time.time < PlayerPrefs.GetFloat("olum"))
                            {
                                PlayerPrefs.SetFloat("olum", Time.time);
                                Checkkk.SetActive(true);
                            }
                        }

                    }
                }




                if (PlayerPrefs.GetInt("vib") == 0)
                {
                    Handheld.Vibrate();
                }

                // Copies the x scale into y and keeps z at 1.
                test.localScale = new Vector3(test.localScale.x, test.localScale.x, 1);

            }
        }

    }
}
