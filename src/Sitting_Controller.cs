using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Space-bar-driven dialogue for this scene: st_count is the step, and each value runs its branch
/// every frame until the next press.
/// </summary>
public class Sitting_Controller : MonoBehaviour 
{
    public int st_count;
    public GameObject bg_obj;
    public Animator bg_canvas;

    public GameObject st_text_01;
    public GameObject st_text_02;
    public GameObject st_text_03;
    public GameObject st_text_04;
    public GameObject st_text_05;
    public GameObject st_text_06;
    public GameObject st_text_07;
    public GameObject st_text_08;
    public GameObject st_text_09;
    public GameObject st_text_10;
    public GameObject st_text_11;


    public GameObject st_choice_text_01;
    public GameObject st_choice_text_02;
    public GameObject st_choice_text_101;
    public GameObject st_choice_text_102;
    public GameObject st_choice_text_103;
    public GameObject st_choice_text_201;
    public GameObject st_choice_text_202;
    public GameObject st_choice_text_203;

    public bool st_choice_01;
    public bool st_choice_02;

    // Start is called before the first frame update
    void Start()
    {
        // Both choice flags start false, so steps 2-6 do nothing until a key is picked at step 1.
        st_count = 0;
        st_choice_01 = false;
        st_choice_02 = false;
        bg_canvas.SetBool("open", true);    //fades the bg in
    }

    // Update is called once per frame
    void Update()
    {
        //aux key for testing purposes
        if (Input.GetKeyDown(KeyCode.Space))
        {
            Debug.Log(st_count);
            st_count++;
        }
        // Alpha1/Alpha2 are read only while st_count is 1; pressing space before picking is undone
        // by ST_choice_controller, which holds st_count at 1 while the first line is shown.
        if (st_count == 1)
        {
            //showing response 101
            if (Input.GetKeyDown(KeyCode.Alpha1) && !st_choice_02)
            {
                // Once one key is picked, the other key is ignored for the rest of the step.
                st_text_01.SetActive(false);//turns off text

                st_choice_text_01.GetComponent<Fade_choice>().enabled = true;//switches on choice

                st_choice_text_02.SetActive(false);//switches off non-choice

                st_choice_01 = true;
                st_choice_text_101.SetActive(true);//switches on first option of response
            }
            //showing response 102
            else if (Input.GetKeyDown(KeyCode.Alpha2) && !st_choice_01)
            {
                st_text_01.SetActive(false);//turns off text

                st_choice_text_02.GetComponent<Fade_choice>().enabled = true;//switches on choice

                st_choice_text_01.SetActive(false);//switches off non-choice

                st_choice_02 = true;
                st_choice_text_201.SetActive(true);//switches on first option of response
            }
        }
        //finishing typing
        else if (st_count == 2)
        {
            // Runs every frame while st_count is 2: it copies the full message into the Text and
            // stops typing, so one space press skips the typewriter.
            if (st_choice_01)
            {
                st_choice_text_101.GetComponent<Text>().text = st_choice_text_101.GetComponent<typeWriter_ST>().message_text;
                st_choice_text_101.GetComponent<typeWriter_ST>().typing = false;
            }

            else if (st_choice_02)
            {
                st_choice_text_201.GetComponent<Text>().text = st_choice_text_201.GetComponent<typeWriter_ST>().message_text;
                st_choice_text_201.GetComponent<typeWriter_ST>().typing = false;
            }
        }

        //showing 2nd body of response
        else if (st_count == 3)
        {
            if(st_choice_01)
            {
                st_choice_text_101.SetActive(false);//switches off first option of response

                st_choice_text_102.SetActive(true);//switches on second option of response
            }

            else if(st_choice_02)
            {
                st_choice_text_201.SetActive(false);//switches off 1st option response

                st_choice_text_202.SetActive(true);//switches on 2nd option of response
            }
        }

        //finishing typing
        else if (st_count == 4)
        {
            if (st_choice_01)
            {
                st_choice_text_102.GetComponent<Text>().text = st_choice_text_102.GetComponent<typeWriter_ST>().message_text;
                st_choice_text_102.GetComponent<typeWriter_ST>().typing = false;
            }

            else if (st_choice_02)
            {
                st_choice_text_202.GetComponent<Text>().text = st_choice_text_202.GetComponent<typeWriter_ST>().message_text;
                st_choice_text_202.GetComponent<typeWriter_ST>().typing = false;
            }
        }

        //showing 3rd body response
        else if (st_count == 5)
        {
            if (st_choice_01)
            {
                st_choice_text_102.SetActive(false);//switches off 2nd option response

                st_choice_text_103.SetActive(true);//switches on 3rd option of response
            }

            else if(st_choice_02)
            {
                st_choice_text_202.SetActive(false);//switches off 2nd option response

                st_choice_text_203.SetActive(true);//switches on 3rd option of response
            }
        }

        //finishing typing
        else if (st_count == 6)
        {
            if (st_choice_01)
            {
                st_choice_text_103.GetComponent<Text>().text = st_choice_text_103.GetComponent<typeWriter_ST>().message_text;
                st_choice_text_103.GetComponent<typeWriter_ST>().typing = false;
            }

            else if (st_choice_02)
            {
                st_choice_text_203.GetComponent<Text>().text = st_choice_text_203.GetComponent<typeWriter_ST>().message_text;
                st_choice_text_203.GetComponent<typeWriter_ST>().typing = false;
            }
        }

        //switching off response
        else if (st_count == 7)
        {
            // Both third responses are switched off, whichever was chosen, because only one of
            // them was ever active.
            st_choice_text_103.SetActive(false);                                    //switches off 3rd option response
            st_choice_text_203.SetActive(false);

            st_text_02.SetActive(true);
        }

        //finishing typing
        else if (st_count == 8)
        {
            // The even steps from 8 to 26 finish typing the line that the odd step before them
            // turned on.
            st_text_02.GetComponent<Text>().text = st_text_02.GetComponent<typeWriter_ST>().message_text;
            st_text_02.GetComponent<typeWriter_ST>().typing = false;
        }

        //switching off repsonse
        else if (st_count == 9)
        {
            st_text_02.SetActive(false);

            st_text_03.SetActive(true);
        }

        //finishing typing
        else if (st_count == 10)
        {
            st_text_03.GetComponent<Text>().text = st_text_03.GetComponent<typeWriter_ST>().message_text;
            st_text_03.GetComponent<typeWriter_ST>().typing = false;
        }

        //switching off repsonse
        else if (st_count == 11)
        {
            st_text_03.SetActive(false);

            st_text_04.SetActive(true);
        }

        //finishing typing
        else if (st_count == 12)
        {
            st_text_04.GetComponent<Text>().text = st_text_04.GetComponent<typeWriter_ST>().message_text;
            st_text_04.GetComponent<typeWriter_ST>().typing = false;
        }

        //switching off repsonse
        else if (st_count == 13)
        {
            st_text_04.SetActive(false);

            st_text_05.SetActive(true);
        }

        //finishing typing
        else if (st_count == 14)
        {
            st_text_05.GetComponent<Text>().text = st_text_05.GetComponent<typeWriter_ST>().message_text;
            st_text_05.GetComponent<typeWriter_ST>().typing = false;
        }

        //switching off repsonse
        else if (st_count == 15)
        {
            st_text_05.SetActive(false);

            st_text_06.SetActive(true);
        }

        //finishing typing
        else if (st_count == 16)
        {
            st_text_06.GetComponent<Text>().text = st_text_06.GetComponent<typeWriter_ST>().message_text;
            st_text_06.GetComponent<typeWriter_ST>().typing = false;
        }

        //switching off repsonse
        else if (st_count == 17)
        {
            st_text_06.SetActive(false);

            st_text_07.SetActive(true);
        }

        //finishing typing
        else if (st_count == 18)
        {
            st_text_07.GetComponent<Text>().text = st_text_07.GetComponent<typeWriter_ST>().message_text;
            st_text_07.GetComponent<typeWriter_ST>().typing = false;
        }

        //switching off repsonse
        else if (st_count == 19)
        {
            st_text_07.SetActive(false);

            st_text_08.SetActive(true);
        }

        //finishing typing
        else if (st_count == 20)
        {
            st_text_08.GetComponent<Text>().text = st_text_08.GetComponent<typeWriter_ST>().message_text;
            st_text_08.GetComponent<typeWriter_ST>().typing = false;
        }

        //switching off repsonse
        else if (st_count == 21)
        {
            st_text_08.SetActive(false);

            st_text_09.SetActive(true);
        }

        //finishing typing
        else if (st_count == 22)
        {
            st_text_09.GetComponent<Text>().text = st_text_09.GetComponent<typeWriter_ST>().message_text;
            st_text_09.GetComponent<typeWriter_ST>().typing = false;
        }

        //switching off repsonse
        else if (st_count == 23)
        {
            st_text_09.SetActive(false);

            st_text_10.SetActive(true);
        }

        //finishing typing
        else if (st_count == 24)
        {
            st_text_10.GetComponent<Text>().text = st_text_10.GetComponent<typeWriter_ST>().message_text;
            st_text_10.GetComponent<typeWriter_ST>().typing = false;
        }

        //switching off repsonse
        else if (st_count == 25)
        {
            st_text_10.SetActive(false);

            st_text_11.SetActive(true);
        }

        //finishing typing
        else if (st_count == 26)
        {
            st_text_11.GetComponent<Text>().text = st_text_11.GetComponent<typeWriter_ST>().message_text;
            st_text_11.GetComponent<typeWriter_ST>().typing = false;
        }

        //switching off repsonse
        else if (st_count == 27)
        {
            // Step 27 runs on every frame until another press, so Next_Level is called repeatedly;
            // further presses move past 27 and nothing else happens.
            st_text_11.SetActive(false);

            bg_canvas.SetBool("open", false);                                       //fades the bg out

            Next_Level();
        }
    }

    void Next_Level()
    {
        // The scene index is handed to Next_Level on bg_obj, whose Next_Level_Exe loads it.
        bg_obj.GetComponent<Next_Level>().scene_level = 6;
        StartCoroutine(bg_obj.GetComponent<Next_Level>().Next_Level_Exe(bg_obj.GetComponent<Next_Level>().scene_level));
    }
}
