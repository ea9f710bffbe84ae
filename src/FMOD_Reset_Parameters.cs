/*
 * Sets to zero, at Start, every FMOD parameter named in all_transitions on the audio master's
 * event instance. GatherParameters appends every loaded FMOD_transition_SO asset found by
 * Resources.FindObjectsOfTypeAll to that list without clearing it first. Calling it twice
 * therefore adds duplicate entries, which only repeat the same reset.
 */
using System.Collections.Generic;
using UnityEngine;

public class FMOD_Reset_Parameters : MonoBehaviour
{
    public GameObject audio_master;
    public FMOD.Studio.EventInstance audio_switch;
    public List<FMOD_transition_SO> all_transitions;

    // Start is called before the first frame update
    void Start()
    {
        audio_master = GameObject.FindGameObjectWithTag("audio_master");
        audio_switch = audio_master.GetComponent<FMODUnity.StudioEventEmitter>().EventInstance;

        foreach (FMOD_transition_SO audio_nulls in all_transitions)
        {
            audio_switch.setParameterByName(audio_nulls.transition_name, 0);
        }

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void GatherParameters()
    {
        FMOD_transition_SO[] paramter_files = Resources.FindObjectsOfTypeAll(typeof(FMOD_transition_SO)) as FMOD_transition_SO[];
        foreach(FMOD_transition_SO fetchParams in paramter_files)
        {
            all_transitions.Add(fetchParams);
        }
    }
}
