/*
 * Runs a second dialogue sequence on the same plan as MeetingRoom_Controller, driven by Space
 * presses counted in pj_count. Update applies the step for the current count every frame. Most
 * lines take two steps: one shows the typeWriter_PJ's full message_text and clears typing, and the
 * next hides the line and activates the following one. The choice comes early, at count 3, and
 * counts 4 to 6 follow the chosen branch. Count 17 closes bg_canvas and loads build index 5
 * through the Next_Level component on bg_obj.
 */
using UnityEngine;
using UnityEngine.UI;

public class Projection_Controller : MonoBehaviour
{
    /// <summary>
    /// Step index, starting at 0. Counts above 17 match no branch, so later presses have no effect.
    /// </summary>
    public int pj_count;
    public Animator bg_canvas;

    public GameObject bg_obj;

    public GameObject pj_text_01;
    public GameObject pj_text_02;
    public GameObject pj_text_03;
    public GameObject pj_text_04;
    public GameObject pj_text_05;
    public GameObject pj_text_06;
    public GameObject pj_text_07;

    public GameObject pj_choice_text_01;
    public GameObject pj_choice_text_02;
    
    public GameObject pj_choice_text_101;
    public GameObject pj_choice_text_102;
    public GameObject pj_choice_text_201;
    public GameObject pj_choice_text_202;

    /// <summary>
    /// At most one of these flags becomes true, because each choice key is accepted only while the
    /// other flag is still false. Both stay true or false for the rest of the scene.
    /// </summary>
    public bool pj_choice_01;
    public bool pj_choice_02;

    // Start is called before the first frame update
    void Start()
    {
        // Both flags start false, so counts 4 to 6 do nothing unless a key was accepted at count
        // 3.
        pj_count = 0;
        pj_choice_01 = false;
        pj_choice_02 = false;

        bg_canvas.SetBool("open",true);
    }

    // Update is called once per frame
    void Update()
    {
     
        if (Input.GetKeyDown(KeyCode.Space))
        {
            Debug.Log(pj_count);
             pj_count = pj_count +1;
        }
#region control    
        if (pj_count == 1)
        {
            // The line is completed at once: the Text takes the whole message_text and typing is
            // cleared. Counts 4, 6, 8, 10, 12, 14 and 16 do the same for later lines.
            pj_text_01.GetComponent<Text>().text = pj_text_01.GetComponent<typeWriter_PJ>().message_text;
            pj_text_01.GetComponent<typeWriter_PJ>().typing = false;
        }
        else if(pj_count == 2)
        {
            // The finished line is hidden before the next one is activated, so one line shows at a
            // time.
            pj_text_01.SetActive(false);
            pj_text_02.SetActive(true);
        }       
        else if(pj_count == 3)
        {
           
            // Number keys count only while pj_count is exactly 3; a space press there is undone
            // by the shown line's typeWriter_PJ, so the choice cannot be skipped.
            if (Input.GetKeyDown(KeyCode.Alpha1) && !pj_choice_02)
            {
                // Choice 1 hides the question line and the other option, enables Fade_choice on
                // option 1, and activates reply 101. Choice 2 mirrors this with 201. Unlike
                // MeetingRoom_Controller, no image component is enabled here.
                pj_text_02.SetActive(false);
                pj_choice_text_01.GetComponent<Fade_choice>().enabled = true;
                pj_choice_text_02.SetActive(false);
                pj_choice_01 = true;
                pj_choice_text_101.SetActive(true);
            }
            else if (Input.GetKeyDown(KeyCode.Alpha2) && !pj_choice_01)
            {
                pj_text_02.SetActive(false);
                pj_choice_text_02.GetComponent<Fade_choice>().enabled = true;
                pj_choice_text_01.SetActive(false);
                pj_choice_02 = true;
                pj_choice_text_201.SetActive(true);
            }
        }
        else if(pj_count == 4)
        {
            // Counts 4 to 6 run the two-step pattern on whichever branch was taken: 101 then 102,
            // or 201 then 202.
            if(pj_choice_01)
            {
                pj_choice_text_101.GetComponent<Text>().text = pj_choice_text_101.GetComponent<typeWriter_PJ>().message_text;
                pj_choice_text_101.GetComponent<typeWriter_PJ>().typing = false;
            }
            else if(pj_choice_02)
            {     
                pj_choice_text_201.GetComponent<Text>().text = pj_choice_text_201.GetComponent<typeWriter_PJ>().message_text;
                pj_choice_text_201.GetComponent<typeWriter_PJ>().typing = false;
            }
        }
        else if(pj_count == 5)
        {
            if(pj_choice_01)
            {
                pj_choice_text_101.SetActive(false);
                pj_choice_text_102.SetActive(true);
            }
            else if(pj_choice_02)
            {
                pj_choice_text_201.SetActive(false);
                pj_choice_text_202.SetActive(true);
            }
        }
        else if(pj_count == 6)
        {
            if(pj_choice_01)
            {
                pj_choice_text_102.GetComponent<Text>().text = pj_choice_text_102.GetComponent<typeWriter_PJ>().message_text;
                pj_choice_text_102.GetComponent<typeWriter_PJ>().typing = false;
            }
            else if(pj_choice_02)
            {     
                pj_choice_text_202.GetComponent<Text>().text = pj_choice_text_202.GetComponent<typeWriter_PJ>().message_text;
                pj_choice_text_202.GetComponent<typeWriter_PJ>().typing = false;
            }
        }
        else if(pj_count == 7)
        {
            // Both endings are deactivated without checking the flags, because the unchosen one
            // was never activated. Example: after choice 1, 102 goes off and 202 stays off.
            pj_choice_text_102.SetActive(false);
            pj_choice_text_202.SetActive(false);

            pj_text_03.SetActive(true);
        }
        else if(pj_count == 8)
        {
            pj_text_03.GetComponent<Text>().text = pj_text_03.GetComponent<typeWriter_PJ>().message_text;
            pj_text_03.GetComponent<typeWriter_PJ>().typing = false;
        }
        else if(pj_count == 9)
        {
            pj_text_03.SetActive(false);
            pj_text_04.SetActive(true);
        }
        else if(pj_count == 10)
        {
            pj_text_04.GetComponent<Text>().text = pj_text_04.GetComponent<typeWriter_PJ>().message_text;
            pj_text_04.GetComponent<typeWriter_PJ>().typing = false;
        }
        else if(pj_count == 11)
        {
            pj_text_04.SetActive(false);
            pj_text_05.SetActive(true);
        }
        else if(pj_count ==12)
        {
            pj_text_05.GetComponent<Text>().text = pj_text_05.GetComponent<typeWriter_PJ>().message_text;
            pj_text_05.GetComponent<typeWriter_PJ>().typing = false;
        }
        else if(pj_count == 13)
        {
            pj_text_05.SetActive(false);
            pj_text_06.SetActive(true);
        }
        else if(pj_count == 14)
        {
            pj_text_06.GetComponent<Text>().text = pj_text_06.GetComponent<typeWriter_PJ>().message_text;
            pj_text_06.GetComponent<typeWriter_PJ>().typing = false;
        }
        else if(pj_count == 15)
        {
            pj_text_06.SetActive(false);
            pj_text_07.SetActive(true);
        }
        else if(pj_count == 16)
        {
            pj_text_07.GetComponent<Text>().text = pj_text_07.GetComponent<typeWriter_PJ>().message_text;
            pj_text_07.GetComponent<typeWriter_PJ>().typing = false;
        }
        else if(pj_count == 17)
        {
            pj_text_07.SetActive(false);
            // Clearing "open" happens in the same frame as the load request; the Next_Level
            // coroutine waits 0 seconds before it loads.
            bg_canvas.SetBool("open",false);
             Next_Level();
        }
#endregion

    }
    /// <summary>
    /// Sets the target to 5, then starts Next_Level's load of it.
    /// </summary>
    void Next_Level()
    {
        // Replaces the build index that Next_Level's Start stored, then reads it back, so the
        // coroutine loads index 5.
        bg_obj.GetComponent<Next_Level>().scene_level = 5;
        StartCoroutine(bg_obj.GetComponent<Next_Level>().Next_Level_Exe(bg_obj.GetComponent<Next_Level>().scene_level));
    }

}
