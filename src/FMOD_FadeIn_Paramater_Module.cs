/*
 * Ramps the "fade_3_fadeIn" parameter up once the watched text equals chapter_4_start's dialog.
 * fade_max is taken from fade_parameter's value at Start. While fadeUp is below fade_max, it rises
 * by one per second and is sent each frame. With a maximum of 2, the ramp takes about two seconds,
 * and the last step can pass the maximum by up to one frame's increment.
 */
using UnityEngine;
using UnityEngine.UI;

public class FMOD_FadeIn_Paramater_Module : MonoBehaviour
{
    public GameObject audio_master;
    public FMOD.Studio.EventInstance audio_switch;
    public FMOD_transition_SO fade_parameter;
    public float fade_max;
    public dialog_generator chapter_4_start;
    public Text text_check;
    public float fadeUp;

    // Start is called before the first frame update
    void Start()
    {
        audio_master = GameObject.FindGameObjectWithTag("audio_master");
        audio_switch = audio_master.GetComponent<FMODUnity.StudioEventEmitter>().EventInstance;
        fade_max = fade_parameter.parameter_value;
    }

    // Update is called once per frame
    void Update()
    {
        if(text_check.text == chapter_4_start.dialog)
        {
            if(fadeUp < fade_max)
            {
                fadeUp += 1 * Time.deltaTime;

                audio_switch.setParameterByName("fade_3_fadeIn", fadeUp);
                Debug.Log(fadeUp);
            }
        }
    }
}
