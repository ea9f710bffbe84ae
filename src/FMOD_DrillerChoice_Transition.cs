/*
 * Sets the "Drillers" parameter on the audio master's event instance to 1 on every frame in which
 * choice_text shows exactly the dialog string of drillers_start.
 */
using UnityEngine;
using UnityEngine.UI;

public class FMOD_DrillerChoice_Transition : MonoBehaviour
{
    public GameObject audio_master;
    public FMOD.Studio.EventInstance audio_switch;
    [FMODUnity.EventRef]
    public string audio_transition;
    public Text choice_text;
    public dialog_generator drillers_start;

    // Start is called before the first frame update
    void Start()
    {
        audio_master = GameObject.FindGameObjectWithTag("audio_master");
        audio_switch = audio_master.GetComponent<FMODUnity.StudioEventEmitter>().EventInstance;
    }

    // Update is called once per frame
    void Update()
    {
        // This is an exact string comparison, so partial or different text leaves the parameter
        // untouched.
        if(choice_text.text == drillers_start.dialog)
        {
            audio_switch.setParameterByName("Drillers", 1f);
        }
    }
}
