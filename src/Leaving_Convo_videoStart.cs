/*
 * Shows the video for the coal or fish choice carried over on the fleshy_carryOver object, with
 * coal taking priority. When text_check equals disable_text's dialog, both videos are hidden and
 * the carry-over object is destroyed. This component then removes itself, so the lookup does not
 * run again on the destroyed object.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

public class Leaving_Convo_videoStart : MonoBehaviour
{
    public GameObject carryOver_select;
    public GameObject coal_video;
    public GameObject fish_video;
    public dialog_generator disable_text;
    public Text text_check;

    // Start is called before the first frame update
    void Start()
    {
        carryOver_select = GameObject.FindGameObjectWithTag("fleshy_carryOver");
    }

    // Update is called once per frame
    void Update()
    {
        if (carryOver_select.GetComponent<FleshyMuffler_carryover_video>().coal_select == true)
        {
            coal_video.SetActive(true);
        }else if (carryOver_select.GetComponent<FleshyMuffler_carryover_video>().fish_select == true)
        {
            fish_video.SetActive(true);
        }

        if(text_check.text == disable_text.dialog)
        {
            coal_video.SetActive(false);
            fish_video.SetActive(false);
            Destroy(carryOver_select);
            Destroy(this);
        }
    }
}
