using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Quit button on the start screen; uses the Button on the same object.
/// </summary>
public class Quit_Start : MonoBehaviour
{
    public Button quit_btn;
    // Start is called before the first frame update
    void Start()
    {
        quit_btn = gameObject.GetComponent<Button>();
        quit_btn.onClick.AddListener(quit_go);
    }

    public void quit_go()
    {
        Application.Quit();
    }

}
