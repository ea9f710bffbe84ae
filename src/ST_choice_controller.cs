using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows both answers once typing ends and sets the sitting counter to 1.
/// </summary>
public class ST_choice_controller : MonoBehaviour
{
    public GameObject choice_01;
    public GameObject choice_02;

    public GameObject st_count_obj;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        if (gameObject.GetComponent<Text>().text == gameObject.GetComponent<typeWriter_ST>().message_text)
        {
            choice_01.SetActive(true);
            choice_02.SetActive(true);
            // This is written every frame after typing ends, so it keeps pushing st_count back to
            // 1.
            st_count_obj.GetComponent<Sitting_Controller>().st_count = 1;
        }
    }
}
