/*
 * Drives a dialogue sequence from Space presses. Each press adds one to mr_count, and Update
 * applies the step for the current count every frame, so a step's actions repeat until the next
 * press. Most lines take two steps: the first copies the typeWriter_MR's full message_text into
 * the Text and clears its typing flag, and the second hides that line and activates the next one.
 * At count 7, key 1 or 2 picks a branch, which counts 8 to 10 follow. Count 21 closes the animator
 * and loads build index 4 through the Next_Level component on bg_obj.
 */
using UnityEngine;
using UnityEngine.UI;

public class MeetingRoom_Controller : MonoBehaviour
{
    /// <summary>
    /// Step index. It is 0 after Start, before the first press, and values above 21 match no
    /// branch, so further presses change nothing.
    /// </summary>
    public int mr_count; 

    public Animator MeetingRoom_anim;
    public GameObject bg_obj;

    public GameObject mr_text_01;
    public GameObject mr_text_02;
    public GameObject mr_text_03;
    public GameObject mr_text_04;
    public GameObject mr_text_05;
    public GameObject mr_text_06;
    public GameObject mr_text_07;
    public GameObject mr_text_08;
    public GameObject mr_text_09;
    public GameObject train_pit;
    public GameObject sunglasses;

    public GameObject mr_choice_text_01;
    public GameObject mr_choice_text_02;
    
    public GameObject mr_text_choice_101;
    public GameObject mr_text_choice_102;
    public GameObject mr_text_choice_201;
    public GameObject mr_text_choice_202;

    /// <summary>
    /// Set only in the count 7 branch. Each choice requires the other flag to still be false, so at
    /// most one of the two flags ever becomes true.
    /// </summary>
    public bool mr_choice_01;
    public bool mr_choice_02;

    // Start is called before the first frame update
    void Start()
    {
        mr_count = 0;
        mr_choice_01 = false;
        mr_choice_02 = false;

        MeetingRoom_anim.SetBool("open",true);
    }

    // Update is called once per frame
    void Update()
    {
     
        // Every space press advances the counter, but at count 7 the shown line's typeWriter_MR
        // puts it back, so the choice cannot be skipped.
        if (Input.GetKeyDown(KeyCode.Space))
        {
            Debug.Log(mr_count);
             mr_count = mr_count +1;
        }
#region control    
        if (mr_count == 1)
        {
            // First half of the two-step pattern: the whole line is shown at once instead of
            // waiting for the typing. Counts 3, 5 and 12 through 20 repeat this for later lines.
            mr_text_01.GetComponent<Text>().text = mr_text_01.GetComponent<typeWriter_MR>().message_text;
            mr_text_01.GetComponent<typeWriter_MR>().typing = false;
        }
        else if(mr_count == 2)
        {
            // Second half: the finished line is hidden and the next line is activated, so one line
            // shows at a time.
            mr_text_01.SetActive(false);
            mr_text_02.SetActive(true);
        }
        else if(mr_count == 3)
        {
            mr_text_02.GetComponent<Text>().text = mr_text_02.GetComponent<typeWriter_MR>().message_text;
            mr_text_02.GetComponent<typeWriter_MR>().typing = false;
        }
        else if(mr_count == 4)
        {
            mr_text_02.SetActive(false);
            mr_text_03.SetActive(true);
        }
        else if(mr_count == 5)
        {
            mr_text_03.GetComponent<Text>().text = mr_text_03.GetComponent<typeWriter_MR>().message_text;
            mr_text_03.GetComponent<typeWriter_MR>().typing = false;
        }
        else if(mr_count == 6)
        {
            mr_text_03.SetActive(false);
            mr_text_04.SetActive(true);
        }
        else if(mr_count == 7)
        {
           
            // GetKeyDown is true only in the frame the key goes down, and this branch runs every
            // frame while the count is 7. The !mr_choice_02 check therefore stops a later press of
            // 2 from switching a path already taken by 1, and the reverse check does the same for
            // 1.
            if (Input.GetKeyDown(KeyCode.Alpha1) && !mr_choice_02)
            {
                mr_text_04.SetActive(false);
                // The chosen option gets its Fade_choice enabled, the other option is deactivated,
                // and the branch's first reply, 101, is activated.
                mr_choice_text_01.GetComponent<Fade_choice>().enabled = true;
                mr_choice_text_02.SetActive(false);
                mr_choice_01 = true;
                mr_text_choice_101.SetActive(true);
                // Branch 1 enables image_alpha_flare on sunglasses; branch 2 does the same on
                // train_pit.
                sunglasses.GetComponent<image_alpha_flare>().enabled = true;

            }
            else if (Input.GetKeyDown(KeyCode.Alpha2) && !mr_choice_01)
            {
                mr_text_04.SetActive(false);
                mr_choice_text_02.GetComponent<Fade_choice>().enabled = true;
                mr_choice_text_01.SetActive(false);
                mr_choice_02 = true;
                mr_text_choice_201.SetActive(true);
                train_pit.GetComponent<image_alpha_flare>().enabled = true;
            }
        }
        else if(mr_count == 8)
        {
            // Counts 8 to 10 apply the two-step pattern to the chosen branch's 101/102 or 201/202
            // lines. If neither flag is set, these counts do nothing.
            if(mr_choice_01)
            {
                mr_text_choice_101.GetComponent<Text>().text = mr_text_choice_101.GetComponent<typeWriter_MR>().message_text;
                mr_text_choice_101.GetComponent<typeWriter_MR>().typing = false;
            }
            else if(mr_choice_02)
            {     
                mr_text_choice_201.GetComponent<Text>().text = mr_text_choice_201.GetComponent<typeWriter_MR>().message_text;
                mr_text_choice_201.GetComponent<typeWriter_MR>().typing = false;
            }
        }
        else if(mr_count == 9)
        {
            if(mr_choice_01)
            {
                mr_text_choice_101.SetActive(false);
                mr_text_choice_102.SetActive(true);
            }
            else if(mr_choice_02)
            {
                mr_text_choice_201.SetActive(false);
                mr_text_choice_202.SetActive(true);
            }
        }
        else if(mr_count == 10)
        {
            if(mr_choice_01)
            {
                mr_text_choice_102.GetComponent<Text>().text = mr_text_choice_102.GetComponent<typeWriter_MR>().message_text;
                mr_text_choice_102.GetComponent<typeWriter_MR>().typing = false;
            }
            else if(mr_choice_02)
            {     
                mr_text_choice_202.GetComponent<Text>().text = mr_text_choice_202.GetComponent<typeWriter_MR>().message_text;
                mr_text_choice_202.GetComponent<typeWriter_MR>().typing = false;
            }
        }
        else if(mr_count == 11)
        {
            // Both branch endings are hidden without checking the flags, because the one never
            // activated is already inactive. Example: after key 2, 202 goes off, 102 stays off,
            // and mr_text_05 appears.
            mr_text_choice_102.SetActive(false);
            mr_text_choice_202.SetActive(false);

            mr_text_05.SetActive(true);
        }
        else if(mr_count == 12)
        {
            mr_text_05.GetComponent<Text>().text = mr_text_05.GetComponent<typeWriter_MR>().message_text;
            mr_text_05.GetComponent<typeWriter_MR>().typing = false;
        }
        else if(mr_count == 13)
        {
            mr_text_05.SetActive(false);
            
            mr_text_06.SetActive(true);
            
        }
        else if(mr_count == 14)
        {
            mr_text_06.GetComponent<Text>().text = mr_text_06.GetComponent<typeWriter_MR>().message_text;
            mr_text_06.GetComponent<typeWriter_MR>().typing = false;
        }
        else if(mr_count == 15)
        {
            mr_text_06.SetActive(false);
            mr_text_07.SetActive(true);
        }
        else if(mr_count ==16)
        {
            mr_text_07.GetComponent<Text>().text = mr_text_07.GetComponent<typeWriter_MR>().message_text;
            mr_text_07.GetComponent<typeWriter_MR>().typing = false;
        }
        else if(mr_count == 17)
        {
            mr_text_07.SetActive(false);
            mr_text_08.SetActive(true);
        }
        else if(mr_count == 18)
        {
            mr_text_08.GetComponent<Text>().text = mr_text_08.GetComponent<typeWriter_MR>().message_text;
            mr_text_08.GetComponent<typeWriter_MR>().typing = false;
        }
        else if(mr_count == 19)
        {
            mr_text_08.SetActive(false);
            mr_text_09.SetActive(true);
        }
        else if(mr_count == 20)
        {
            mr_text_09.GetComponent<Text>().text = mr_text_09.GetComponent<typeWriter_MR>().message_text;
            mr_text_09.GetComponent<typeWriter_MR>().typing = false;
        }
        else if(mr_count == 21)
        {
             mr_text_09.SetActive(false);

             MeetingRoom_anim.SetBool("open",false);
             Next_Level();
        }
#endregion

    }
    /// <summary>
    /// Hands off to the Next_Level component on the background object with build index 4, starting
    /// its load of that index.
    /// </summary>
    void Next_Level()
    {
        // This overrides the current build index that Next_Level's Start stored, and then reads
        // the same field back, so the coroutine receives 4. The coroutine is started on this
        // controller, so it runs under this object rather than under bg_obj.
        bg_obj.GetComponent<Next_Level>().scene_level = 4;
        StartCoroutine(bg_obj.GetComponent<Next_Level>().Next_Level_Exe(bg_obj.GetComponent<Next_Level>().scene_level));
    }


}
