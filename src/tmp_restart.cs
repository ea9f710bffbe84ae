using UnityEngine;
using UnityEngine.SceneManagement;

public class tmp_restart : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Survives scene loads so R restarts from any scene; destroyed on restart so a fresh copy
        // from scene 0 does not double up.
        DontDestroyOnLoad(gameObject);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.R))
        {
            SceneManager.LoadScene(0);

            Destroy(gameObject);
        }
    }
}
