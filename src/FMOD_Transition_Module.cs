/*
 * Applies one FMOD_transition_SO to the audio master's event. On each frame in which trigger_text
 * equals transition_text's dialog, the asset's named parameter is set to its stored value.
 * FMOD_Canon_3_Check enables this component when no canon_3 object exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class FMOD_Transition_Module : MonoBehaviour
{
    public GameObject audio_master;
    public FMOD.Studio.EventInstance audio_switch;

    public FMOD_transition_SO next_cue_trigger;
    public dialog_generator transition_text;
    public Text trigger_text;

    // Start is called before the first frame update
    void Start()
    {
        audio_master = GameObject.FindGameObjectWithTag("audio_master");
        audio_switch = audio_master.GetComponent<FMODUnity.StudioEventEmitter>().EventInstance;
    }

    // Update is called once per frame
    void Update()
    {
        if(trigger_text.text == transition_text.dialog)
        {
            audio_switch.setParameterByName(next_cue_trigger.transition_name, next_cue_trigger.parameter_value);
        }
    }
}
