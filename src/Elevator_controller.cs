/*
 * Steps through four typewriter text boxes on space presses and then moves on to the next scene.
 * Each press raises ele_count. Odd counts finish the current box, and even counts hide it and show
 * the next one. The eighth press hides the last box, closes the background animator and starts the
 * scene load through Next_Level on bg_obj.
 */
using UnityEngine;
using UnityEngine.UI;

public class Elevator_controller : MonoBehaviour
{
    /// <summary>
    /// This counts space presses since Start. Counts above 8 match no branch, so any later presses
    /// do nothing.
    /// </summary>
    public int ele_count;

    public Animator bg_anim;
    public GameObject bg_obj;
    public GameObject ele_text_01;
    public GameObject ele_text_02;
    public GameObject ele_text_03;
    public GameObject ele_text_04;
    // Start is called before the first frame update
    void Start()
    {
        ele_count = 0;
    }

    // Update is called once per frame
    void Update()
    {

        if (Input.GetKeyDown(KeyCode.Space))
        {
            ele_count = ele_count + 1;

            if(ele_count == 1)
            {
                // The typing effect is skipped: the full message is written into the Text and the
                // typing flag is cleared. For example, press 1 completes box 1, and press 2 then
                // swaps it for box 2.
                ele_text_01.GetComponent<Text>().text = ele_text_01.GetComponent<typeWriter>().message_text;
                ele_text_01.GetComponent<typeWriter>().typing = false;
            }
            else if(ele_count == 2)
            {
                ele_text_01.SetActive(false);
                ele_text_02.SetActive(true);
            }
            else if (ele_count == 3)
            {
                ele_text_02.GetComponent<Text>().text = ele_text_02.GetComponent<typeWriter>().message_text;
                ele_text_02.GetComponent<typeWriter>().typing = false;
            }
            else if (ele_count == 4)
            {
                ele_text_02.SetActive(false);
                ele_text_03.SetActive(true);
            }
            else if (ele_count == 5)
            {
                ele_text_03.GetComponent<Text>().text = ele_text_03.GetComponent<typeWriter>().message_text;
                ele_text_03.GetComponent<typeWriter>().typing = false;
            }
            else if (ele_count == 6)
            {
                ele_text_03.SetActive(false);
                ele_text_04.SetActive(true);
            }
            else if (ele_count == 7)
            {
                ele_text_04.GetComponent<Text>().text = ele_text_04.GetComponent<typeWriter>().message_text;
                ele_text_04.GetComponent<typeWriter>().typing = false;
            }
            else if (ele_count == 8)
            {
                ele_text_04.SetActive(false);
                //Animations to next scene
                bg_anim.SetBool("open", false);
                Next_Level();
            }
        }

    }

    /// <summary>
    /// Sets the target scene index to 2 on Next_Level, then starts its load of that index.
    /// </summary>
    public void Next_Level()
    {
        bg_obj.GetComponent<Next_Level>().scene_level = 2;
        // The coroutine runs on this controller, not on bg_obj, so it stops if this object is
        // disabled or destroyed.
        StartCoroutine(bg_obj.GetComponent<Next_Level>().Next_Level_Exe(bg_obj.GetComponent<Next_Level>().scene_level));
    }
}
