/*
 * Ramps next_cue_trigger's parameter from 0 up to that asset's own parameter_value, which is read
 * into fade_max at Start. While trigger_text equals transition_text's dialog, fade_value climbs by
 * 2 per second and is sent each frame. A target of 4 takes about two seconds, and the last step
 * can overshoot the target by up to one frame's increment.
 */
using UnityEngine;
using UnityEngine.UI;

public class FMOD_Transition_Module_SlowFade : MonoBehaviour
{
    public GameObject audio_master;
    public FMOD.Studio.EventInstance audio_switch;

    public FMOD_transition_SO next_cue_trigger;
    public dialog_generator transition_text;
    public Text trigger_text;

    public float fade_value;
    public float fade_max;

    // Start is called before the first frame update
    void Start()
    {
        fade_value = 0f;
        fade_max = next_cue_trigger.parameter_value;
        audio_master = GameObject.FindGameObjectWithTag("audio_master");
        audio_switch = audio_master.GetComponent<FMODUnity.StudioEventEmitter>().EventInstance;
    }

    // Update is called once per frame
    void Update()
    {
        if (trigger_text.text == transition_text.dialog)
        {
            if(fade_value < fade_max)
            {
                fade_value += 2f * Time.deltaTime;
            }
            
            audio_switch.setParameterByName(next_cue_trigger.transition_name, fade_value);
        }
    }
}
