using UnityEngine;
using UnityEngine.SceneManagement;

public class wordplay_restartControl : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        DontDestroyOnLoad(gameObject);
    }

    // Update is called once per frame
    void Update()
    {
        // GetKeyDown is true only in the frame escape is pressed, so holding it reloads scene 0
        // once.
        if (Input.GetKeyDown("escape"))
        {
            SceneManager.LoadScene(0);
        }
    }
}
