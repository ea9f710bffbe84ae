using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Waiting-area dialogue driven by wa_count: odd steps finish typing, even steps swap the text, and
/// the choice is read at step 5.
/// </summary>
public class WaitingArea_controller : MonoBehaviour 
{
    public int wa_count;
    public Animator WaitingArea_anim;

    public GameObject bg_obj;

    public GameObject wa_text_01;
    public GameObject wa_text_02;
    public GameObject wa_text_03;
    public GameObject wa_text_04;
    public GameObject wa_text_05;

    public GameObject wa_text_101_1;
    public GameObject wa_text_101_2;

    public GameObject wa_text_201_1;
    public GameObject wa_text_201_2;

    public GameObject wa_choice_101;
    public GameObject wa_choice_102;

    public bool choice_1;
    public bool choice_2;
    // Start is called before the first frame update
    void Start()
    {
        wa_count = 0;
        choice_1 = false;
        choice_2 = false;
        WaitingArea_anim.SetBool("open", true);     //fades the bg in
    }

    // Update is called once per frame
    void Update()
    {
        // Logs the count on every frame, not only when it changes.
        Debug.Log(wa_count);

        if (Input.GetKeyDown(KeyCode.Space))
        {
            wa_count++;
        }

        // wa_count 1 finishes typing wa_text_01, so the first line shows before any press.
        if (wa_count == 1)
        {
            wa_text_01.GetComponent<Text>().text = wa_text_01.GetComponent<typeWriter_WA>().message_text;
            wa_text_01.GetComponent<typeWriter_WA>().typing = false;
        }

        else if(wa_count == 2)                                                      //Text Switcharoo 1 - even though it is within 2nd count...
        {
            wa_text_01.SetActive(false);
            wa_text_02.SetActive(true);
        }

        else if (wa_count == 3)                                                       // Text Comes in hot
        {
            wa_text_02.GetComponent<Text>().text = wa_text_02.GetComponent<typeWriter_WA>().message_text;
            wa_text_02.GetComponent<typeWriter_WA>().typing = false;
        }

        else if (wa_count == 4)                                                     //Text Switcharoo 2
        {
            wa_text_02.SetActive(false);
            wa_text_03.SetActive(true);
        }

        else if (wa_count == 5)
        {
            //showing response 101
            if (Input.GetKeyDown(KeyCode.Alpha1) && !choice_2)
            {
                wa_text_03.SetActive(false);//switches off rfb

                wa_choice_102.SetActive(false);//switches off non-choice object

                wa_choice_101.GetComponent<Fade_choice>().enabled = true;//switches on choice object

                choice_1 = true;
                wa_text_101_1.SetActive(true);//switches on first object of response
            }
            //showing response 102
            else if (Input.GetKeyDown(KeyCode.Alpha2) && !choice_1)
            {
                wa_text_03.SetActive(false);//switches off rfb

                wa_choice_101.SetActive(false);//switches off non-choice object

                wa_choice_102.GetComponent<Fade_choice>().enabled = true;//switches on choice object

                choice_2 = true;
                wa_text_201_1.SetActive(true);//switches on first object of response
            }
        }
        //finishing typing
        else if (wa_count == 6)
        {
            // Only one of the flags is set, since step 5 ignores the second key.
            if (choice_1)
            {
                wa_text_101_1.GetComponent<Text>().text = wa_text_101_1.GetComponent<typeWriter_WA>().message_text;
                wa_text_101_1.GetComponent<typeWriter_WA>().typing = false;
            }

            else if (choice_2)
            {
                wa_text_201_1.GetComponent<Text>().text = wa_text_201_1.GetComponent<typeWriter_WA>().message_text;
                wa_text_201_1.GetComponent<typeWriter_WA>().typing = false;
            }
        }

        //showing 2nd body of response
        else if (wa_count == 7)
        {
            if (choice_1)
            {
                wa_text_101_1.SetActive(false);//switches off 1st response

                wa_text_101_2.SetActive(true);//switches on 2nd response
            }

            else if (choice_2)
            {
                wa_text_201_1.SetActive(false);//switches off 1st response

                wa_text_201_2.SetActive(true);//switches on 2nd response
            }
        }

        //finishing typing
        else if (wa_count == 8)
        {
            if (choice_1)
            {
                wa_text_101_2.GetComponent<Text>().text = wa_text_101_2.GetComponent<typeWriter_WA>().message_text;
                wa_text_101_2.GetComponent<typeWriter_WA>().typing = false;
            }

            else if (choice_2)
            {
                wa_text_201_2.GetComponent<Text>().text = wa_text_201_2.GetComponent<typeWriter_WA>().message_text;
                wa_text_201_2.GetComponent<typeWriter_WA>().typing = false;
            }
        }

        //switching off response
        else if (wa_count == 9)
        {
            // Turns off both second responses, whichever was shown, before the next line starts.
            wa_text_101_2.SetActive(false);                                     //switches off 2nd option response
            wa_text_201_2.SetActive(false);

            wa_text_04.SetActive(true);
        }

        //finishing typing
        else if (wa_count == 10)
        {
            wa_text_04.GetComponent<Text>().text = wa_text_04.GetComponent<typeWriter_WA>().message_text;
            wa_text_04.GetComponent<typeWriter_WA>().typing = false;
        }

        else if (wa_count == 11)
        {
            wa_text_04.SetActive(false);

            wa_text_05.SetActive(true);
        }

        else if (wa_count == 12)
        {
            wa_text_05.GetComponent<Text>().text = wa_text_05.GetComponent<typeWriter_WA>().message_text;
            wa_text_05.GetComponent<typeWriter_WA>().typing = false;
        }

        //switching off response
        else if (wa_count == 13)
        {
            wa_text_05.SetActive(false);

            WaitingArea_anim.SetBool("open", false);                                       //fades the bg out

            // Like the other scene controller, this runs every frame while wa_count stays at 13.
            Next_Level();
        }
    }

    void Next_Level()
    {
        // Scene 3 follows the waiting area.
        bg_obj.GetComponent<Next_Level>().scene_level = 3;
        StartCoroutine(bg_obj.GetComponent<Next_Level>().Next_Level_Exe(bg_obj.GetComponent<Next_Level>().scene_level));
    }
}
