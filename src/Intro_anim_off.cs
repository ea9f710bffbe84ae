using UnityEngine;
using UnityEngine.UI;

public class Intro_anim_off : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Animation-event hook: only the "Fade_anim" message hides the intro overlay.
    /// </summary>
    public void Anim_Off(string message)
    {
        if (message.Equals("Fade_anim"))
        {
            GetComponent<Animator>().enabled =false;
            GetComponent<Image>().enabled = false;
        }
    }
}
