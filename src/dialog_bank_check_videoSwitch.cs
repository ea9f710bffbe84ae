using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Only holds a reference; both lifecycle methods are empty.
/// </summary>
public class dialog_bank_check_videoSwitch : MonoBehaviour
{
    public dialog_generator bank_check;

    // Start is called before the first frame update
    void Start()

    {

    }

    // Update is called once per frame
    void Update()

    {
        
    }
}
