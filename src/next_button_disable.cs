/*
 * Hides and disables this object's Text and Button while choiceGroup is active in the hierarchy,
 * and restores both when it is not. The check runs every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class next_button_disable : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject choiceGroup;

    void Start()
    {
        
    }
    void Update()
    {
        if (choiceGroup.activeInHierarchy == true)
        {
            gameObject.GetComponent<Text>().enabled = false;
            gameObject.GetComponent<Button>().enabled = false;
        }
        else
        {
            gameObject.GetComponent<Text>().enabled = true;
            gameObject.GetComponent<Button>().enabled = true;
        }
    }
}
