/*
 * A pause menu that persists across scene loads through DontDestroyOnLoad. Start finds the
 * "audio_master" and "pt_clock" tagged objects and wires the three buttons. Escape flips
 * menu_toggle, and Update copies that flag onto menu_group every frame, so any script that sets
 * menu_toggle also opens or closes the menu. Settings_start is one such script.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Menu_QuitRestart : MonoBehaviour
{
    public GameObject menu_group;
    public bool menu_toggle;

    public Button quit_btn;
    public Button main_menu_btn;
    public Button exit_menu;

    public GameObject audio_master;
    public FMOD.Studio.EventInstance audio_switch;


    public FMOD_transition_SO game_over;

    public GameObject patience_obj;

    // Start is called before the first frame update
    void Start()
    {
        audio_master = GameObject.FindGameObjectWithTag("audio_master");
        audio_switch = audio_master.GetComponent<FMODUnity.StudioEventEmitter>().EventInstance;


        patience_obj = GameObject.FindGameObjectWithTag("pt_clock");
        

        exit_menu.onClick.AddListener(menu_close);
        quit_btn.onClick.AddListener(quit_go);
        main_menu_btn.onClick.AddListener(restart_go);

       

        DontDestroyOnLoad(this.gameObject);
    }

    // Update is called once per frame
    void Update()
    {
        
        // Escape is ignored while the active scene is named "start_v3", so the menu cannot be
        // opened there.
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            if(SceneManager.GetActiveScene().name != "start_v3")
            {
                menu_toggle = !menu_toggle;    
            }                
        }

        if(menu_toggle)
        {
            menu_group.SetActive(true);
        }
        else
        {
            menu_group.SetActive(false);
        }   
    }

    public void menu_close()
    {
        menu_toggle = !menu_toggle;
    }

    public void quit_go()
    {
        Application.Quit();
    }

    public void restart_go()
    {
        
        // LoadScene completes in the next frame, not at once, so the FMOD parameter, reset
        // component, fade-out stop and the three Destroy calls below still run first.
        SceneManager.LoadScene(0);
        audio_switch.setParameterByName(game_over.transition_name,game_over.parameter_value);
        menu_toggle = false;
        

        this.gameObject.GetComponent<FMOD_Reset_Parameters>().enabled = true;
        
        audio_switch.stop(FMOD.Studio.STOP_MODE.ALLOWFADEOUT);

        Destroy(audio_master);
        Destroy (patience_obj);
        Destroy(this.gameObject);
    }
}
