using UnityEngine;

/// <summary>
/// Clears "DrinkChoice_01" to 0 once on Start.
/// </summary>
public class FMOD_RunAway_Chapter1_Flag : MonoBehaviour
{
    public GameObject audio_master;
    public FMOD.Studio.EventInstance audio_switch;

    // Start is called before the first frame update
    void Start()
    {
        audio_master = GameObject.FindGameObjectWithTag("audio_master");
        audio_switch = audio_master.GetComponent<FMODUnity.StudioEventEmitter>().EventInstance;

        audio_switch.setParameterByName("DrinkChoice_01", 0f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
