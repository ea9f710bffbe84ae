using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Game-over dialogue that offers Restart and Quit, switches FMOD music cues and resets the
/// tallies.
/// </summary>
public class dialog_bank_generator_Restart : MonoBehaviour
{
    public List<dialog_generator> dialog_bank;

    public int text_count;

    public Animator Fade_Anim;

    public GameObject lvl_control;
    public Button next_click;

    //audio transitions
    public GameObject audio_master;

    public FMOD.Studio.EventInstance audio_switch;

    //passed in FMOD_Transition_SO
    public FMOD_transition_SO return_cue;
    public FMOD_transition_SO game_over_cue;

    public Button Restart;
    public Button Quit;

    //status for the chapter - if it's good or bad (to reset)
    public GameObject status_check;

    //checks for the level it is at
    public chapter_notcher cp_check;

    //needs to call the patience - only to enable and disable
    public GameObject pt_meter;

    //first dialog, text count 0
    public void Start()
    {
        text_count = 0;
        this.gameObject.GetComponent<Text>().text = dialog_bank[text_count].dialog;

        next_click.onClick.AddListener(button_clicked);

        Restart.onClick.AddListener(restart_click);
        Quit.onClick.AddListener(quit_click);

        audio_master = GameObject.FindWithTag("audio_master");
        // Uses the emitter's existing instance, so the parameter changes affect music already
        // playing from audio_master.
        audio_switch = audio_master.GetComponent<FMODUnity.StudioEventEmitter>().EventInstance;

        //status check for feedback ending (reset)
        status_check = GameObject.FindWithTag("status_check");

        if(status_check == null)
        {
            //if it's not found - query the MASTER
            status_check = GameObject.FindWithTag("MASTER");
        }

        pt_meter = GameObject.FindGameObjectWithTag("pt_clock");
        // The chapter to return to is read from the patience object at start, so restart_click
        // goes back to this chapter.
        cp_check = pt_meter.GetComponent<Patience_check>().chap_num;

        audio_switch.setParameterByName(game_over_cue.transition_name, game_over_cue.parameter_value, false);     //start the music!

    }

    // Update is called once per frame
    void Update()
    {
    }

    public void button_clicked()
    {
        text_count++;

        if (text_count < dialog_bank.Count)
        {
            this.gameObject.GetComponent<Text>().text = dialog_bank[text_count].dialog;
        }
        else if (text_count == dialog_bank.Count)
        {
            StartCoroutine(Fade_bg());
        }

        Debug.Log(text_count);
    }

    //after delay, show the choices
    public IEnumerator Fade_bg()
    {
        // Hiding the next button stops further clicks during the 2 second delay.
        next_click.gameObject.SetActive(false);

        yield return new WaitForSeconds(2);

        Restart.gameObject.SetActive(true);
        Quit.gameObject.SetActive(true);
    }

    //Restart Game - return to the last chapter
    public void restart_click()
    {
        // Tallies are reset on whichever status object was found; with neither tag, patience stays
        // disabled.
        if (status_check.gameObject.tag == "status_check")
        {
            status_check.GetComponent<Choices_StatusCheck>().good = 0;
            status_check.GetComponent<Choices_StatusCheck>().bad = 0;

            pt_meter.GetComponent<Patience_check>().enabled = true;
        }
        else if(status_check.gameObject.tag == "MASTER")
        {
            status_check.GetComponent<Choices_Counter>().good_choice = 0;
            status_check.GetComponent<Choices_Counter>().bad_choice = 0;

            pt_meter.GetComponent<Patience_check>().enabled = true;
        }

        
        Fade_Anim.SetBool("open", false);

        //1.Changing audio parameter then 
        audio_switch.setParameterByName(return_cue.transition_name, return_cue.parameter_value, false);

        //2. the dialog bank resets, piece 1 -turned it on
        this.gameObject.GetComponent<FMOD_Reset_Parameters>().enabled = true;

        //3. activate the other game objects - Level Controller on another script
        StartCoroutine(lvl_control.GetComponent<Next_Level>().Next_Level_Exe(cp_check.Chapter));

    }

    public void quit_click()
    {
        // audio_master is destroyed before quitting.
        Destroy(audio_master);

        Application.Quit();
    }
}
