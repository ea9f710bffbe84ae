/*
 * Each frame, shows only the video players whose dialog_bank_check_videoSwitch line matches the
 * text now in text_check, and deactivates the rest. GatherVideo fills player_bank with the
 * VideoPlayer of each object tagged video_player. It appends without clearing, so calling it twice
 * lists players twice.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.UI;

public class video_controller_switch : MonoBehaviour
{
    // Start is called before the first frame update
    public List<VideoPlayer> player_bank;
    public List<VideoClip> new_clip_bank;
    public Text text_check;
    public GameObject video_control;
    public GameObject tmpobj;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        //across all
        foreach (VideoPlayer player in player_bank)
        {
            if (player.gameObject.GetComponent<dialog_bank_check_videoSwitch>().bank_check.dialog == text_check.text)
            {
                player.gameObject.SetActive(true);
            }
            else
            {
                player.gameObject.SetActive(false);
            }
        }
    }

    public void GatherVideo()
    {
        foreach (GameObject player_obj in GameObject.FindGameObjectsWithTag("video_player"))
        {
            player_bank.Add(player_obj.GetComponent<VideoPlayer>());
        }
    }
}
