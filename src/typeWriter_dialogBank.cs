/*
 * Types a list of dialog lines one at a time into this Text, advancing on the next button, and
 * restarts the chapter after the last line. button_adv clears the text and moves text_index on,
 * starting a new typing coroutine while lines remain. Update keeps the button disabled until the
 * current line is fully typed and relabels it Restart on the last line. Once the index passes the
 * end, Update resets the patience clock, sends the return cue to the FMOD event and loads
 * chapter_reset's restart scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class typeWriter_dialogBank : MonoBehaviour
{
    public List<dialog_generator> typed_text;
    public int text_index;
    public float letterPause;
    public string message_text;
    public Text quote;
    public bool typing;
    public Button next_btn;
    public chapter_notcher chapter_reset;
    public GameObject patience_meter;
    public GameObject audio_master;
    public FMOD.Studio.EventInstance audio_switch;
    public FMOD_transition_SO return_cue;
    // Start is called before the first frame update

    void Start()
    {
        //find audio_master
        audio_master = GameObject.FindGameObjectWithTag("audio_master");

        audio_switch = audio_master.GetComponent<FMODUnity.StudioEventEmitter>().EventInstance;
        letterPause = .015f;
        typing = true;
        quote = gameObject.GetComponent<Text>();
        quote.text = ""; //blankes out the message at start of game
        patience_meter = GameObject.FindGameObjectWithTag("pt_clock");
        text_index = 0;
        message_text = typed_text[text_index].dialog;
        next_btn.onClick.AddListener(button_adv);
        StartCoroutine(Type_text());
    }

    // Update is called once per frame
    void Update()
    {
        // For example, with 4 lines index 3 is the last, so the label changes there; the press
        // that moves text_index to 4 makes the next check true.
        if (text_index == typed_text.Count-1)
        {
            next_btn.gameObject.GetComponent<Text>().text = "Restart";
        }
        if (text_index+1 > typed_text.Count) //if button hits end> reset clock and restart game
        {
            gameObject.GetComponent<FMOD_Reset_Parameters>().enabled = true;
            patience_meter.GetComponent<Patience_check>().patience_clock = 0;
            patience_meter.GetComponent<Patience_check>().timer_tmp = 0;
            patience_meter.GetComponent<Patience_check>().enabled = true;
            audio_switch.setParameterByName(return_cue.transition_name, return_cue.parameter_value, false);
            SceneManager.LoadScene(chapter_reset.Restart_SceneName);
        }
        // Comparing the shown text with the full line gates advancing: the button is enabled only
        // once every letter is typed, so a press cannot cut a line short.
        if (quote.text == message_text)
        {
            next_btn.enabled = true;
        }
        else
        {
            next_btn.enabled = false;
        }
    }

    public void button_adv()
    {
        quote.text = "";
        text_index++;
        if (text_index < typed_text.Count)
        {
            message_text = typed_text[text_index].dialog;
            StartCoroutine(Type_text());
        }

        Debug.Log(text_index);
    }
    IEnumerator Type_text()
    {
        foreach (char letter in message_text.ToCharArray())
        {
            if (typing == true)
            {
                quote.text += letter;
                yield return new WaitForSeconds(letterPause);
            }
        }
    }

}
