using UnityEngine;
using UnityEngine.UI;

public class Show_screenshize : MonoBehaviour
{
    public string show_text_height;
    public string show_text_width;
    public Text show_text;
    // Start is called before the first frame update
    void Start()
    {
        // Needs a Text on the same object.
        show_text = gameObject.GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
           // Shows the monitor resolution, not the window size, as height then width.
           show_text_height = Screen.currentResolution.height.ToString();
       show_text_width = Screen.currentResolution.width.ToString();

        show_text.text = show_text_height + "X" + show_text_width;
    }
}
