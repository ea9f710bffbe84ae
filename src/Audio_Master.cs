using UnityEngine;

/// <summary>
/// Keeps the audio master across scene loads and caps the game at 30 fps.
/// </summary>
public class Audio_Master : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        DontDestroyOnLoad(gameObject);
        // The frame target is only honored with vSync turned off.
        QualitySettings.vSyncCount = 0;
        Application.targetFrameRate = 30;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
