/*
 * Decides whether this object survives scene loads based on the good-choice count. Each frame it
 * reads the count from the status_check holder, or from the MASTER fallback through
 * Choices_Counter. A count above 7, for example 8, sets keep_loaded, which then stays true and
 * marks the object DontDestroyOnLoad.
 */
using UnityEngine;

public class FMOD_Canon_3_Flag : MonoBehaviour
{
    public GameObject status_check;
    public bool keep_loaded;


    // Start is called before the first frame update
    void Start()
    {
        status_check = GameObject.FindWithTag("status_check");
        if (status_check == null)
        {
            status_check = GameObject.FindWithTag("MASTER");
        }

        keep_loaded = false;
    }

    // Update is called once per frame
    void Update()
    {
        if(status_check.tag == "status_check")
        {
            if (status_check.GetComponent<Choices_StatusCheck>().good > 7)
            {
                keep_loaded = true;
            }
        }else if (status_check.tag == "MASTER")
        {
            if(status_check.GetComponent<Choices_Counter>().good_choice > 7)
            {
                keep_loaded = true;
            }
        }

        if (keep_loaded == true)
        {
            DontDestroyOnLoad(gameObject);
        }
    }
}
