/*
 * Each frame it reads patience_clock from the Patience_check on the "pt_clock" tagged object and
 * picks a clip. Values 3 to 7 select patience_video[0] to [4], that is, the value minus 3, so the
 * list needs at least five clips. At 8 the object destroys itself, and any other value leaves the
 * clip unchanged.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Video;

public class Patiene_Video_Check : MonoBehaviour
{
    public List<VideoClip> patience_video; 
    public VideoPlayer patience_view;
    public GameObject paitence_checker;
    // Start is called before the first frame update
    void Start()
    {
        // The tagged object is looked up once, in Start, so it must already exist when this
        // component starts.
        paitence_checker = GameObject.FindWithTag("pt_clock");
    }

    // Update is called once per frame
    void Update()
    {
        if (paitence_checker.GetComponent<Patience_check>().patience_clock == 3)
        {
            patience_view.clip = patience_video[0];
        }
        else if (paitence_checker.GetComponent<Patience_check>().patience_clock == 4)
        {
            patience_view.clip = patience_video[1];            
        }
        else if (paitence_checker.GetComponent<Patience_check>().patience_clock == 5)
        {
            patience_view.clip = patience_video[2];          
        }
        else if (paitence_checker.GetComponent<Patience_check>().patience_clock == 6)
        {
            patience_view.clip = patience_video[3];            
        }
        else if (paitence_checker.GetComponent<Patience_check>().patience_clock == 7)
        {
            patience_view.clip = patience_video[4];            
        }
        else if (paitence_checker.GetComponent<Patience_check>().patience_clock == 8)
        {
            Destroy(this.gameObject);
        }
    }
}
