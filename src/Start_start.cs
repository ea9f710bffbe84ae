/*
 * Runs the title screen. The background fades in, and eight seconds after Start the credit,
 * settings and quit buttons and the start text appear and input is allowed. Clicking start loads
 * scene index 1. Once input is allowed and the level controller object is active in the hierarchy,
 * the start text is hidden and the controller's Choices_Counter is enabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Start_start : MonoBehaviour
{
    public Animator bg_canvas;
    public bool start_input;

    public GameObject start_text_01;
    public GameObject Level_Controller;

    public Button start_text_btn;

    public Button credit_btn;
    public bool credit_on;

    public GameObject settings_btn;
    public GameObject quit_btn;

    public GameObject credit_list;

    // Start is called before the first frame update
    void Start()
    {
        start_input = false;
        bg_canvas.SetBool("open", true);

        StartCoroutine(Fade_Next());

        start_text_btn.onClick.AddListener(start_click);
        credit_btn.onClick.AddListener(credit_screen);
    }

    // Update is called once per frame
    void Update()
    {
        // Auto_next repeats every frame while both hold, so the start text stays hidden and
        // Choices_Counter stays enabled; it never runs before Fade_Next finishes.
        if(start_input == true && Level_Controller.activeInHierarchy == true)
        {
            Auto_next();
        }

        // credit_list follows credit_on every frame; Credit_Exit sets credit_on back to false.
        if (credit_on == true)
        {
            credit_list.SetActive(true);
        }
        else
        {
            credit_list.SetActive(false);
        }
    }

    //dramatic pause after cutscene, turns on next gameobjects
    public IEnumerator Fade_Next()
    {
        yield return new WaitForSeconds(5); //wait for fog

        // Together with the five seconds above, the menu appears eight seconds after Start.
        yield return new WaitForSeconds(3);

        credit_btn.gameObject.SetActive(true);

        start_text_01.SetActive(true);

        settings_btn.SetActive(true);

        quit_btn.SetActive(true);

        start_input = true;
    }

    public void start_click()
    {
        SceneManager.LoadScene(1);
    }

    public void credit_screen()
    {
        credit_on = true;
    }

    public void Auto_next()
    {
        start_text_01.SetActive(false);
        
        Level_Controller.gameObject.GetComponent<Choices_Counter>().enabled = true;
    }
}
