/*
 * Adds a settings view to the Menu_QuitRestart found on menu_group. The settings button sets that
 * script's menu_toggle to true and hides the quit and restart buttons; the exit button sets it to
 * false and shows them again. Menu_QuitRestart copies menu_toggle onto its menu every frame, so
 * these calls open and close it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Settings_start : MonoBehaviour
{
    public Button settings_btn;
    public GameObject menu_group;

    public GameObject quit_btn;
    public GameObject restart_btn;

    public Button settings_exit;
    // Start is called before the first frame update
    void Start()
    {
        settings_btn.onClick.AddListener(settings_go);
        settings_exit.onClick.AddListener(close_settings);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void settings_go()
    {
        menu_group.GetComponent<Menu_QuitRestart>().menu_toggle = true;

        quit_btn.SetActive(false);
        restart_btn.SetActive(false);
    }

    public void close_settings()
    {
        menu_group.GetComponent<Menu_QuitRestart>().menu_toggle = false;

        quit_btn.SetActive(true);
        restart_btn.SetActive(true);    
    }
}
