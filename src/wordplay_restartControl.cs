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
        // GetKey is true on every frame the key is held, so escape reloads scene 0 repeatedly
        // while held.
        if (Input.GetKey("escape"))
        {
            SceneManager.LoadScene(0);
        }
    }
}
