/*
 * Counts patience down over time. Update adds frame time to timer_tmp; each time the total passes
 * 5 seconds, the timer resets and patience_clock drops by one, never below 0. Above 3 the patience
 * video object is shown; at 3 or less it is hidden and impatient is set, and this script never
 * clears that flag. At exactly 8 the script sets the FMOD game-over parameter, loads chap_num's
 * RunAway_SceneName, and disables itself. This script only ever lowers the clock.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Patience_check : MonoBehaviour
{
    public float timer_tmp;

    public int patience_clock;

    public chapter_notcher chap_num;

    // Video Player
    public GameObject patienceVideo;

    // Audio master
    public GameObject audio_master;

    public FMOD.Studio.EventInstance audio_switch;

    public FMOD_transition_SO FMOD_gameOver;

    //position set
    public Transform position_set;

    public float screen_height;

    public bool impatient;

    // Start is called before the first frame update
    void Start()
    {
        audio_master = GameObject.FindGameObjectWithTag("audio_master");
        audio_switch = audio_master.GetComponent<FMODUnity.StudioEventEmitter>().EventInstance;
   
        DontDestroyOnLoad(this.gameObject);

        patience_clock = 0;


        patienceVideo.SetActive(false);

        position_set = this.gameObject.transform;

        position_set.position = new Vector3(1f,0f,0f);

         this.gameObject.transform.position = position_set.position;

    }

    // Update is called once per frame
    void Update()
    {
        // Example: timer_tmp of 4.99 plus a 0.02 second frame gives 5.01, which passes 5, so the
        // timer restarts at 0 and a clock of 3 becomes 2.
        timer_tmp = timer_tmp + 1f*Time.deltaTime;

        if(timer_tmp > 5)
        {
            timer_tmp = 0;
            patience_clock--;            
        }

        if(patience_clock < 0)
        {
            patience_clock = 0;
        }

        if(patience_clock > 3)
        {
            patienceVideo.SetActive(true);
        }
        else
        {
             patienceVideo.SetActive(false);
             impatient = true;
        }

        if(patience_clock == 8)
        {
            audio_switch.setParameterByName(FMOD_gameOver.transition_name, FMOD_gameOver.parameter_value);

           SceneManager.LoadScene(chap_num.RunAway_SceneName);

            patienceVideo.SetActive(false);

             this.enabled = false;
            

        }
    }

    public void timer_reset()
    {
        Debug.Log(this.patience_clock);
    }
}
