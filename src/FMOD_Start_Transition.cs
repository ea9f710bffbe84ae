using UnityEngine;

/// <summary>
/// Holds "Main_Transition" at 1 on every frame while this component is enabled.
/// </summary>
public class FMOD_Start_Transition : MonoBehaviour
{
    public GameObject audio_master;
    public FMOD.Studio.EventInstance audio_main;
    [FMODUnity.EventRef]
    public string start_audio;

    // Start is called before the first frame update
    void Start()
    {
        audio_master = GameObject.FindWithTag("audio_master");
        audio_main = audio_master.GetComponent<FMODUnity.StudioEventEmitter>().EventInstance;
    }

    // Update is called once per frame
    void Update()
    {
        audio_main.setParameterByName("Main_Transition", 1);
    }
}
