/*
 * Chooses between a good and a bad FMOD transition from the player's choice tallies. Start finds
 * the tally holder by tag, trying status_check first and MASTER second. It then copies the good
 * and bad counts according to the holder's name: Choices_StatusCheck fields for "statusCheck" and
 * Choices_Counter fields for "Choices_Counter(Sim)". On each frame that the watched text matches
 * either dialog, it applies the good transition when Good exceeds Bad and the bad transition
 * otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class FMOD_StatusCheck_Transition : MonoBehaviour
{
    public GameObject status_checker;

    public GameObject audio_master;
    public FMOD.Studio.EventInstance audio_switch;
    public dialog_generator transition_dialog_choice01;
    public dialog_generator transition_dialog_choice02;
    public Text transition_text_check;

    public FMOD_transition_SO transition_switch_good;
    public FMOD_transition_SO transition_swtich_bad;

    /// <summary>
    /// Good and Bad are copied once at Start, so later changes to the holder's counts are not seen.
    /// A holder with any other name leaves both at their inspector values.
    /// </summary>
    public int Good;
    public int Bad;

    // Start is called before the first frame update
    void Start()
    {
        status_checker = GameObject.FindGameObjectWithTag("status_check");
        if(status_checker == null)
        {
            status_checker = GameObject.FindGameObjectWithTag("MASTER");
        }

        if(status_checker.gameObject.name == "statusCheck"){
            Good = status_checker.GetComponent<Choices_StatusCheck>().good;
            Bad = status_checker.GetComponent<Choices_StatusCheck>().bad;
        }
        else if(status_checker.gameObject.name == "Choices_Counter(Sim)")
        {
            Good = status_checker.GetComponent<Choices_Counter>().good_choice;
            Bad = status_checker.GetComponent<Choices_Counter>().bad_choice;
        }

        audio_master = GameObject.FindGameObjectWithTag("audio_master");
        audio_switch = audio_master.GetComponent<FMODUnity.StudioEventEmitter>().EventInstance;

    }

    // Update is called once per frame
    void Update()
    {
        if (transition_text_check.text == transition_dialog_choice01.dialog || transition_text_check.text == transition_dialog_choice02.dialog)
        {
            // A tie goes to the bad transition: 3 good against 3 bad picks transition_swtich_bad.
            if(Good > Bad)
            {
                audio_switch.setParameterByName(transition_switch_good.transition_name, transition_switch_good.parameter_value);
            }
            else
            {
                audio_switch.setParameterByName(transition_swtich_bad.transition_name, transition_swtich_bad.parameter_value);
            }

        }
    }
}
