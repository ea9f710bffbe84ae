using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Video;

public class videoPlayback_check : MonoBehaviour
{
    // Start is called before the first frame update
    public List<VideoClip> clip_bank;
    public VideoPlayer playback_obj;
    public int clip_count;
    public bool playback_go;
    void Start()
    {
        playback_obj = gameObject.GetComponent<VideoPlayer>();
        clip_count = 0;
        playback_obj.clip = clip_bank[clip_count];
    }

    // Update is called once per frame
    void Update()
    {
        // Switches half a second before the clip ends, so the clip change happens before playback
        // stops.
        double length_diff = playback_obj.clip.length - 0.5;

        if (playback_obj.time > length_diff)
        {
            playback_go = true;
        }
        if (playback_go == true)
        {
            // Moves on to the bank's next clip; the last clip replays.
            clip_count = Mathf.Min(clip_count + 1, clip_bank.Count - 1);
            Next_Video(clip_count);
            playback_go = false;
        }
    }
    public void Next_Video(int clip_count_num)
    {
        playback_obj.clip = clip_bank[clip_count_num];
    }
}
