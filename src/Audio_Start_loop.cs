using UnityEngine;
using FMODUnity;
using FMOD.Studio;

/// <summary>
/// Latches true once the elevator object becomes active in the hierarchy.
/// </summary>
public class Audio_Start_loop : MonoBehaviour
{
    public bool audio_loop;
    public GameObject elevator_start;

    // Start is called before the first frame update
    void Start()
    {
        audio_loop = false;
    }

    // Update is called once per frame
    void Update()
    {
        if(elevator_start.activeInHierarchy == true)
        {
            // Never set back to false, so the loop stays on after that.
            audio_loop = true;
        }
    }
}
