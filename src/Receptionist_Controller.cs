/*
 * Steps through four receptionist lines on Space presses counted in rc_count, with the same
 * two-step pattern per line using typeWriter_RC. Some steps also change the VideoPlayer clip.
 * Update applies the current step every frame. Count 8 closes bg_canvas and loads build index 7
 * through the Next_Level component on bg_obj.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

public class Receptionist_Controller : MonoBehaviour
{
    /// <summary>
    /// Step index from 0. Values above 8 match no branch, so extra presses change nothing.
    /// </summary>
    public int rc_count;

    public GameObject bg_obj;
    public Animator bg_canvas;

    public VideoPlayer rc_clips;

    public VideoClip rec;

    public VideoClip doorway;
    public VideoClip doorway_02;
    public VideoClip doorway_03;

    public GameObject rc_text_01;
    public GameObject rc_text_02;
    public GameObject rc_text_03;
    public GameObject rc_text_04;
    // Start is called before the first frame update
    void Start()
    {
        rc_count = 0;

        bg_canvas.SetBool("open",true);
    }
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            Debug.Log(rc_count);
            rc_count = rc_count +1;
        }
#region control    
        if (rc_count == 1)
        {
            rc_text_01.GetComponent<Text>().text = rc_text_01.GetComponent<typeWriter_RC>().message_text;
            rc_text_01.GetComponent<typeWriter_RC>().typing = false;
            rc_clips.clip = rec;
        }
        else if(rc_count == 2)
        {
            rc_text_01.SetActive(false);
            rc_text_02.SetActive(true);
            rc_clips.clip = doorway;
        }
        else if(rc_count == 3)
        {
            rc_text_02.GetComponent<Text>().text = rc_text_02.GetComponent<typeWriter_RC>().message_text;
            rc_text_02.GetComponent<typeWriter_RC>().typing = false;
        }    
        else if(rc_count == 4)
        {
            rc_text_02.SetActive(false);
            rc_text_03.SetActive(true);
            rc_clips.clip = doorway_02;
        }
        else if(rc_count == 5)
        {
            rc_text_03.GetComponent<Text>().text = rc_text_03.GetComponent<typeWriter_RC>().message_text;
            rc_text_03.GetComponent<typeWriter_RC>().typing = false;
        }
        else if(rc_count == 6)
        {
            rc_text_03.SetActive(false);
            rc_text_04.SetActive(true);
            rc_clips.clip = doorway_03;
        }
        else if(rc_count == 7)
        {
            rc_text_04.GetComponent<Text>().text = rc_text_04.GetComponent<typeWriter_RC>().message_text;
            rc_text_04.GetComponent<typeWriter_RC>().typing = false;
        }
        else if(rc_count == 8)
        {
            rc_text_04.SetActive(false);
            bg_canvas.SetBool("open",false);
             Next_Level();
        }
#endregion
    }
    /// <summary>
    /// Sets target index 7, then starts the handler's load of it.
    /// </summary>
    void Next_Level()
    {
        // Overrides the current build index stored by Next_Level's Start, so the coroutine, which
        // waits 0 seconds, loads index 7.
        bg_obj.GetComponent<Next_Level>().scene_level = 7;
        StartCoroutine(bg_obj.GetComponent<Next_Level>().Next_Level_Exe(bg_obj.GetComponent<Next_Level>().scene_level));
    }

}
