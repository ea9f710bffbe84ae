using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives the master bus from a slider given in decibels.
/// </summary>
public class FMOD_VolumeControl : MonoBehaviour
{
    public FMOD.Studio.Bus master_volume;
    public Slider volume_slider;
    [SerializeField] 
    [Range(-20f, 10f)] 
    public float volume_range;
    public float volume_convert;
    // Start is called before the first frame update
    void Start()
    {
        master_volume = FMODUnity.RuntimeManager.GetBus("bus:/Master");
    }

    // Update is called once per frame
    void Update()
    {
        volume_range = volume_slider.value;
        // Converts decibels to linear gain: -20 dB gives 0.1, 0 gives 1, and 10 gives about 3.16.
        volume_convert = Mathf.Pow(10, (volume_range / 20f));
        master_volume.setVolume(volume_convert);
    }

}
