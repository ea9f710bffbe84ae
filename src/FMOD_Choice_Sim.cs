using UnityEngine;

/// <summary>
/// Pushes one fixed parameter value to the master music event every frame.
/// </summary>
public class FMOD_Choice_Sim : MonoBehaviour
{
    public GameObject audio_master;
    public FMOD.Studio.EventInstance audio_initiate;
    public FMOD_transition_SO audio_parameter;

    // Start is called before the first frame update
    void Start()
    {
        audio_master = GameObject.FindGameObjectWithTag("audio_master");
        audio_initiate = audio_master.GetComponent<FMODUnity.StudioEventEmitter>().EventInstance;
    }

    // Update is called once per frame
    void Update()
    {
        // Re-sent each frame, so the parameter stays pinned while this component is active.
        audio_initiate.setParameterByName(audio_parameter.transition_name, audio_parameter.parameter_value);
    }
}
