using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows both choices once the typewriter's text matches its full message.
/// </summary>
public class choice_controller : MonoBehaviour
{
    public GameObject choice_01;
    public GameObject choice_02;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Choices are only ever switched on here; once visible they stay on even if the text
        // changes later.
        if(gameObject.GetComponent<Text>().text == gameObject.GetComponent<typeWriter_WA>().message_text)
        {
            choice_01.SetActive(true);
            choice_02.SetActive(true);
        }
    }
}
