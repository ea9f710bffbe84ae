using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class patience_master : MonoBehaviour
{
    // Start is called before the first frame update
    public float timer_check;
    public Button next_btn;
    public GameObject video_patience;

    void Start()
    {
        DontDestroyOnLoad(gameObject);
        timer_check = 20;
        next_btn.onClick.AddListener(countdown);
    }

    // Update is called once per frame
    void Update()
    {
        // After the title scene, the button is looked up again each frame since the earlier one is
        // gone with its scene; a new button is held and countdown is added to it once.
        if (SceneManager.GetActiveScene().name != "start_v3")
        {
            Button found = GameObject.FindGameObjectWithTag("next_btn").GetComponent<Button>();
            if (found != next_btn)
            {
                next_btn = found;
                next_btn.onClick.AddListener(countdown);
            }
        }
        // The timer climbs back by one per second, up to a little over 20.
        if (timer_check <= 20) // if timer is at or below 20, add timer
        {
            timer_check = timer_check + 1 * Time.deltaTime;
        }
        // Idle video and Patience_check run only while the timer is at or below zero.
        if (timer_check <= 0) // if timer is 0 or below, activate patience_check
        {
            gameObject.GetComponent<Patience_check>().enabled = true;
            video_patience.SetActive(true);
        }
        else if (timer_check > 0)
        {
            gameObject.GetComponent<Patience_check>().enabled = false;
            video_patience.SetActive(false);
        }
    }
     
    /// <summary>
    /// Each next press takes one second off the timer.
    /// </summary>
    public void countdown() //function for counting down time
    {
        timer_check--;
    }
}
