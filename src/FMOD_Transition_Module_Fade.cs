/*
 * Ramps a named FMOD parameter from 0 toward 1 once trigger_text matches transition_text's dialog,
 * and ignores next_cue_trigger's stored value. fade_value grows by 0.5 per second, so the full
 * rise takes about two seconds. The value is resent every frame, including after it reaches or
 * slightly passes 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class FMOD_Transition_Module_Fade : MonoBehaviour
{
    public GameObject audio_master;
    public FMOD.Studio.EventInstance audio_switch;

    public FMOD_transition_SO next_cue_trigger;
    public dialog_generator transition_text;
    public Text trigger_text;

    public float fade_value;

    // Start is called before the first frame update
    void Start()
    {
        fade_value = 0f;
        audio_master = GameObject.FindGameObjectWithTag("audio_master");
        audio_switch = audio_master.GetComponent<FMODUnity.StudioEventEmitter>().EventInstance;
    }

    // Update is called once per frame
    void Update()
    {
        if (trigger_text.text == transition_text.dialog)
        {
            if(fade_value < 1f)
            {
                fade_value += 0.5f * Time.deltaTime;
            }
            
            audio_switch.setParameterByName(next_cue_trigger.transition_name, fade_value);
        }
    }
}
