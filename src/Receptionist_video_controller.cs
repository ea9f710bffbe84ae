/*
 * Plays a timed sequence on this object's VideoPlayer. Ten seconds after Start it switches to sec,
 * two seconds later it turns looping off, and ten seconds after that it switches to doorway with
 * looping on, twenty-two seconds in all.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Video;

public class Receptionist_video_controller : MonoBehaviour
{
    public VideoClip sec;

    public VideoClip doorway;

    public VideoPlayer rec_video;
    // Start is called before the first frame update
    void Start()
    {
        rec_video = this.gameObject.GetComponent<VideoPlayer>();
        StartCoroutine(VideoChange());
    }

    public IEnumerator VideoChange()
    {
        

        yield return new WaitForSeconds(10f);
            Debug.Log("switch");
            rec_video.clip = sec;


        yield return new WaitForSeconds(2f);
            rec_video.isLooping = false;
             Debug.Log("loop off");


        yield return new WaitForSeconds(10f);
            Debug.Log("switch");
            rec_video.clip = doorway;
            rec_video.isLooping = true;

    }


}
