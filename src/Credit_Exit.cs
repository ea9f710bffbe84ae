using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tells the start controller to close the credits when the button is clicked.
/// </summary>
public class Credit_Exit : MonoBehaviour
{
    public Button exit_btn;
    public GameObject start_controller;

    // Start is called before the first frame update
    void Start()
    {
        exit_btn.onClick.AddListener(exit_credit);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void exit_credit()
    {
        start_controller.GetComponent<Start_start>().credit_on = false;
    }
}
