using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows both choice buttons once the typed line is complete.
/// </summary>
public class MR_chocie_controller : MonoBehaviour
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

        // The check runs on every frame, so the choices reappear if hidden while the text still
        // matches.
        if (gameObject.GetComponent<Text>().text == gameObject.GetComponent<typeWriter_MR>().message_text)
        {
            choice_01.SetActive(true);
            choice_02.SetActive(true);
        }
    }
}
