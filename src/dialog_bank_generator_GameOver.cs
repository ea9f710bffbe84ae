using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Same click-through dialogue, but at the end it branches on the bad count: scene_level + 1 when
/// the player failed, + 2 otherwise.
/// </summary>
public class dialog_bank_generator_GameOver : MonoBehaviour
{
    public List<dialog_generator> dialog_bank;

    public int text_count;

    public Animator Fade_Anim;

    public GameObject lvl_control;
    public Button next_click;

    public GameObject status_check_GameOver;

    public GameObject patience_meter;
    public GameObject patience_video;

    public int bad_level;

    //first dialog, text count 0
    void Start()
    {
        text_count = 0;
        this.gameObject.GetComponent<Text>().text = dialog_bank[text_count].dialog;

        next_click.onClick.AddListener(button_clicked);

        //Checking STATUS of Bad VS Good
        status_check_GameOver = GameObject.FindWithTag("status_check");

        // The status object is found by tag, falling back to MASTER; Fade_bg then tells the two
        // apart by object name.
        if (status_check_GameOver == null)        //if the status_check is not loaded
        {
            Debug.Log("statusCheck Game Object not loaded, checking for MASTER");

            status_check_GameOver = GameObject.FindWithTag("MASTER");       //check for the master object
        }

        patience_meter = GameObject.FindGameObjectWithTag("pt_clock");
    }

    void Update()
    {
        // Re-queried every frame and not read anywhere in this class.
        patience_video = GameObject.FindGameObjectWithTag("pt_video");
    }

    public void button_clicked()
    {
        text_count++;

        patience_meter.GetComponent<Patience_check>().patience_clock = patience_meter.GetComponent<Patience_check>().patience_clock + 1;

        if (text_count < dialog_bank.Count)
        {
            this.gameObject.GetComponent<Text>().text = dialog_bank[text_count].dialog;
        }
        else if (text_count == dialog_bank.Count)
        {
            Fade_bg();
        }

        Debug.Log(text_count);
    }

    //fades the background to a black canvas with animator
    public void Fade_bg()
    {
        Fade_Anim.SetBool("open", false);

        int scene_count = lvl_control.GetComponent<Next_Level>().scene_level;

        //checks for FIRST status 
        if (status_check_GameOver.name == "statusCheck")
        {
            // A strictly greater test: with bad_level 2, a bad count of 2 still takes the good
            // path and 3 leads to game over.
            if (status_check_GameOver.GetComponent<Choices_StatusCheck>().bad > bad_level)     //if bad is greater than the bad level then..
            {
                Debug.Log("loaded gameOver");


                // The patience counters are zeroed and the timer is stopped before the game-over
                // load, so it does not run during that scene.
                patience_meter.GetComponent<Patience_check>().patience_clock = 0;       //reset the patience timers
                patience_meter.GetComponent<Patience_check>().timer_tmp = 0;

                patience_meter.GetComponent<Patience_check>().enabled = false;          //turn the timer off

                StartCoroutine(lvl_control.GetComponent<Next_Level>().Next_Level_Exe(scene_count + 1));     //checks for bad outcomes
            }
            else
            {
                StartCoroutine(lvl_control.GetComponent<Next_Level>().Next_Level_Exe(scene_count + 2));     //checks for good outcomes
            }
        }
        else if (status_check_GameOver.name == "Choices_Counter(Sim)")
        {
            if (status_check_GameOver.GetComponent<Choices_Counter>().bad_choice > bad_level)     //if bad is greater than the bad level then..
            {
                Debug.Log("loaded gameOver");

                patience_meter.GetComponent<Patience_check>().patience_clock = 0;       //reset the patience timers
                patience_meter.GetComponent<Patience_check>().timer_tmp = 0;

                patience_meter.GetComponent<Patience_check>().enabled = false;          //turn the timer off


                StartCoroutine(lvl_control.GetComponent<Next_Level>().Next_Level_Exe(scene_count + 1));     //checks for bad outcomes
            }
            else
            {
                StartCoroutine(lvl_control.GetComponent<Next_Level>().Next_Level_Exe(scene_count + 2));     //checks for good outcomes
            }
        }
    }
}
