using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Persistent tally of good and bad choices, reset to zero when the object starts.
/// </summary>
public class Choices_StatusCheck : MonoBehaviour
{
    public int good;
    public int bad;    

    // Start is called before the first frame update
    void Start()
    {
        DontDestroyOnLoad(gameObject);
        good = 0;
        bad = 0;

    }

    // Update is called once per frame
    void Update()
    {
        
    }

}
