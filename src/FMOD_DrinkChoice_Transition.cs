/*
 * Links the two drink buttons to the audio master's FMOD event. A click on choice_01 sets
 * "DrinkChoice" to 0.5, and a click on choice_02 sets it to 0.8. The event instance is fetched in
 * Start, the same place the listeners are attached.
 */
using UnityEngine;
using UnityEngine.UI;

public class FMOD_DrinkChoice_Transition : MonoBehaviour
{
    public GameObject audio_master;
    public FMOD.Studio.EventInstance audio_switch;
    [FMODUnity.EventRef]
    public string audio_transition;
    public Button choice_01;
    public Button choice_02;
    // Start is called before the first frame update
    void Start()
    {
        audio_master = GameObject.FindGameObjectWithTag("audio_master");
        audio_switch = audio_master.GetComponent<FMODUnity.StudioEventEmitter>().EventInstance;

        choice_01.onClick.AddListener(coffee_switch);
        choice_02.onClick.AddListener(water_switch);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void coffee_switch()
    {
        audio_switch.setParameterByName("DrinkChoice", 0.5f);
    }

    public void water_switch()
    {
        audio_switch.setParameterByName("DrinkChoice", 0.8f);
    }
}
