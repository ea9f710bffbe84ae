using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads build index 2 as soon as this object starts.
/// </summary>
public class WR_Next_level : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        SceneManager.LoadScene(2);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
