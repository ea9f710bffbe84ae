/*
 * Types the Text component's starting text one character every 0.015 seconds, then raises a count
 * on a Receptionist_Controller by one. The coroutine changes only RC_count_match. Update copies it
 * into rc_count whenever the two differ, which also undoes any other change made to rc_count.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class typeWriter_RC : MonoBehaviour
{
    // Start is called before the first frame update
    public float letterPause;
    public string message_text;
    public Text quote;
    public bool typing;
    public GameObject RC_count;
    public int RC_count_match;
    void Start()
    {
        letterPause = .015f;
        typing = true;
        quote = gameObject.GetComponent<Text>();
        message_text = quote.text;
        quote.text = ""; //blankes out the message at start of game
        StartCoroutine(Type_text());
        RC_count_match = RC_count.GetComponent<Receptionist_Controller>().rc_count; 
    }

    // Update is called once per frame
    void Update()
    {
        if (RC_count_match != RC_count.GetComponent<Receptionist_Controller>().rc_count)
        {
            RC_count.GetComponent<Receptionist_Controller>().rc_count = RC_count_match;
        }
    }

    IEnumerator Type_text()
    {
        foreach (char letter in message_text.ToCharArray())
        {
            // With typing false, the remaining letters are skipped with no wait, so the coroutine
            // ends at once and the count still rises by one.
            if (typing == true)
            {
                quote.text += letter;
                yield return new WaitForSeconds(letterPause);
            }
        }
        RC_count_match = RC_count_match + 1; 
    }
}
