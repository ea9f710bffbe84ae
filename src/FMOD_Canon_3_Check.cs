/*
 * With no "canon_3" object in the scene, this component enables the two transition modules on this
 * object and removes itself. Otherwise, if that object's keep_loaded is true, canon_switch's
 * parameter is applied once to the audio master's event.
 */
using UnityEngine;

public class FMOD_Canon_3_Check : MonoBehaviour
{
    public GameObject canon_3_check;

    public GameObject audio_master;
    public FMOD.Studio.EventInstance audio_switch;
    public FMOD_transition_SO canon_switch;

    // Start is called before the first frame update
    void Start()
    {
        canon_3_check = GameObject.FindGameObjectWithTag("canon_3");
        if (canon_3_check == null)
        {
            gameObject.GetComponent<FMOD_Transition_Module>().enabled = true;
            gameObject.GetComponent<FMOD_Transition_Module_double>().enabled = true;
            // The return is needed because Destroy takes effect only after this frame, so the rest
            // of Start would still run.
            Destroy(this);
            return;
        }

        audio_master = GameObject.FindGameObjectWithTag("audio_master");
        audio_switch = audio_master.GetComponent<FMODUnity.StudioEventEmitter>().EventInstance;

        if (canon_3_check.GetComponent<FMOD_Canon_3_Flag>().keep_loaded == true)
        {
            audio_switch.setParameterByName(canon_switch.transition_name, canon_switch.parameter_value);
        }

    }


    // Update is called once per frame
    void Update()
    {
            
    }
}
