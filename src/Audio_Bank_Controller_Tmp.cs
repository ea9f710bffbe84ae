using UnityEngine;

/// <summary>
/// Crossfades the start clip into the main loop once the loop flag is set.
/// </summary>
public class Audio_Bank_Controller_Tmp : MonoBehaviour
{
    public AudioSource start_01;
    public AudioSource main_loop;
    public GameObject start_loop;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The tag lookup runs every frame, and it needs an object tagged "audio_loop" to exist.
        start_loop = GameObject.FindWithTag("audio_loop");

        if (start_loop.GetComponent<Audio_Start_loop>().audio_loop == true)
        {
            if (start_01.volume > 0f)
            {
                // Both volumes move one unit per second; AudioSource keeps volume within 0 to 1.
                start_01.volume += -1f * Time.deltaTime;
            }

            if(main_loop.volume < 1f)
            {
                main_loop.volume += 1f * Time.deltaTime;
            }
        }

    }
}
