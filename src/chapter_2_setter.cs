/*
 * On each frame in which a "pt_clock" object exists, this points its Patience_check at the
 * chapter_2 asset and sets the FMOD "Drink_Choice_01" parameter to 0; otherwise it logs a message
 * every frame. The clock and the event instance are looked up only once, in Start.
 */
using UnityEngine;
using FMODUnity;
using FMOD.Studio;

public class chapter_2_setter : MonoBehaviour
{
    public GameObject patience_set;
    public chapter_notcher chapter_2;

    public GameObject audio_master;
    public FMOD.Studio.EventInstance audio_switch;

    // Start is called before the first frame update
    void Start()
    {
        audio_master = GameObject.FindGameObjectWithTag("audio_master");
        audio_switch = audio_master.GetComponent<FMODUnity.StudioEventEmitter>().EventInstance;

        patience_set = GameObject.FindWithTag("pt_clock");

    }

    // Update is called once per frame
    void Update()
    {
        if (patience_set != null)
        {
            patience_set.GetComponent<Patience_check>().chap_num = chapter_2;
            audio_switch.setParameterByName("Drink_Choice_01", 0f);
        }
        else
        {
            Debug.Log("no patience_set in scene");
        }
    }
}
