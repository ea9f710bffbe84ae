using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class typeWriter : MonoBehaviour
{
    // Start is called before the first frame update
    public float letterPause;
    public string message_text;
    public Text quote;
    public bool typing;
    public GameObject ele_count;
    public int ele_count_match;
    void Start()
    {
        letterPause = .015f;
        typing = true;
        quote = gameObject.GetComponent<Text>();
        message_text = quote.text;
        quote.text = ""; //blankes out the message at start of game
        StartCoroutine(Type_text());
        // Saves the controller count at start; the finished typing adds one to it.
        ele_count_match = ele_count.GetComponent<Elevator_controller>().ele_count;
    }

    // Update is called once per frame
    void Update()
    {
        // Writes the saved count back each frame if anything else changes the controller value.
        if (ele_count_match != ele_count.GetComponent<Elevator_controller>().ele_count) //fixing elecount being overwritten by var at scene start
        {
            ele_count.GetComponent<Elevator_controller>().ele_count = ele_count_match;
        }
    }

    IEnumerator Type_text()
    {
        // With typing false the loop skips letters without waiting, so the text ends up short and
        // the count is still raised.
        foreach (char letter in message_text.ToCharArray())
        {
            if (typing == true)
            {
                quote.text += letter;
                yield return new WaitForSeconds(letterPause);
            }
        }
        ele_count_match = ele_count_match + 1;
    }
}
