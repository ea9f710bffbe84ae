using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class performance_start : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        // Space on this screen starts the title scene start_v3.
        if (Input.GetKeyDown(KeyCode.Space))
        {
            SceneManager.LoadScene("start_v3");
        }
    }
}
