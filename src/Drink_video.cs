/*
 * Chooses the clip for this object's VideoPlayer from a drink choice made earlier. Start finds the
 * object holding the choice by tag, trying "drink_choice" first and "MASTER" second. Each frame,
 * Update reads that object's flags according to its name. Coffee is checked before water, so the
 * coffee clip wins if both flags are set, and a holder with any other name leaves the clip
 * unchanged.
 */
using UnityEngine;
using UnityEngine.Video;

public class Drink_video : MonoBehaviour
{
    public VideoClip coffee_clip;
    public VideoClip water_clip;
    public GameObject clip_selector;
    // Start is called before the first frame update
    void Start()
    {
        clip_selector = GameObject.FindWithTag("drink_choice");
        if (clip_selector == null)
        {
            clip_selector = GameObject.FindWithTag("MASTER");
        }
        
    }

    // Update is called once per frame
    void Update()
    {
        // This branches on the object's name, not its tag, so the holder must be named exactly as
        // written here.
        if (clip_selector.name == "Drink_Choice")
        {
            if (clip_selector.GetComponent<Drink_Choice>().Coffee == true)
            {
                gameObject.GetComponent<VideoPlayer>().clip = coffee_clip;
            }
            else if (clip_selector.GetComponent<Drink_Choice>().Water == true)
            {
                gameObject.GetComponent<VideoPlayer>().clip = water_clip;
            }
        }
        else if (clip_selector.name == "Choices_Counter(Sim)")
        {
            if(clip_selector.GetComponent<Choices_Counter>().coffee_choice == true)
            {
                gameObject.GetComponent<VideoPlayer>().clip = coffee_clip;
            }
            else if (clip_selector.GetComponent<Choices_Counter>().water_choice == true)
            {
                gameObject.GetComponent<VideoPlayer>().clip = water_clip;
            }
        }
    }
}
