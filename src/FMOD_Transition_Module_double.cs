/*
 * Applies next_cue_trigger's name and value to the audio master's event on every frame in which
 * trigger_text equals transition_text's dialog. FMOD_Canon_3_Check enables this component together
 * with FMOD_Transition_Module, and each of the two has its own asset and trigger fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class FMOD_Transition_Module_double : MonoBehaviour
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
        if (trigger_text.text == transition_text.dialog)
        {
            audio_switch.setParameterByName(next_cue_trigger.transition_name, next_cue_trigger.parameter_value);
            
        }
    }
}
