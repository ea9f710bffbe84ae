using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows both answer options once the line has fully typed.
/// </summary>
public class PJ_choice_controller : MonoBehaviour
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

         // Texts match when typing finishes or is skipped; the options stay enabled every frame
         // after that.
         if(gameObject.GetComponent<Text>().text == gameObject.GetComponent<typeWriter_PJ>().message_text)
         {
            choice_01.SetActive(true);
            choice_02.SetActive(true);  
         }       
    }
}
