/*
 * Steps through a list of dialog entries in this object's Text, one entry per click of next_click,
 * and starts the next scene once the list runs out. Each click also adds one to the patience clock
 * on the object tagged pt_clock.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class dialog_bank_generator : MonoBehaviour
{
    public List<dialog_generator> dialog_bank;

    public int text_count;

    public Animator Fade_Anim;

    public GameObject lvl_control;
    public Button next_click;

    public GameObject patience_clock;

    //first dialog, text count 0
    void Start()
    {
        text_count = 0;
        this.gameObject.GetComponent<Text>().text = dialog_bank[text_count].dialog;

        next_click.onClick.AddListener(button_clicked);

        //patience: protects during transition
        patience_clock = GameObject.FindWithTag("pt_clock");

    }

    void Update()
    {
    }

    public void button_clicked()
    {
        text_count++;

        // With 3 entries, the first two clicks show entries 1 and 2, and the third makes
        // text_count 3 and loads scene_level + 1. Later clicks change no text but still add to the
        // patience clock.
        if (text_count < dialog_bank.Count)
        {
            this.gameObject.GetComponent<Text>().text = dialog_bank[text_count].dialog;
        }
        else if (text_count == dialog_bank.Count)
        {
            Fade_bg();
        }

        Debug.Log(text_count);

        //patience: on click it should update
        patience_clock.GetComponent<Patience_check>().patience_clock = patience_clock.GetComponent<Patience_check>().patience_clock + 1;
    }

    //loads the next level
    public void Fade_bg()
    {
        int scene_count = lvl_control.GetComponent<Next_Level>().scene_level;

        StartCoroutine(lvl_control.GetComponent<Next_Level>().Next_Level_Exe(scene_count + 1));
    }
}
