using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Children are active only while the Text exactly matches the dialog string; any difference hides
/// them on the next frame.
/// </summary>
public class choices_activate : MonoBehaviour
{
    public Text choice_text;
    public dialog_generator choice_dialog;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if(choice_text.text == choice_dialog.dialog)
        {
            foreach(Transform child in gameObject.transform)
            {
                child.gameObject.SetActive(true);
            }
        }
        else
        {
            foreach(Transform child in gameObject.transform)
            {
                child.gameObject.SetActive(false);
            }
        }
    }
}
