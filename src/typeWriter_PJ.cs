/*
 * Types the Text component's starting text one character every 0.015 seconds, then raises a count
 * on a Projection_Controller by one. The coroutine changes only PJ_count_match. Update copies it
 * into pj_count whenever the two differ, which also undoes any other change made to pj_count.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class typeWriter_PJ : MonoBehaviour
{
    // Start is called before the first frame update
    public float letterPause;
    public string message_text;
    public Text quote;
    public bool typing;
    public GameObject PJ_count;
    public int PJ_count_match;
    void Start()
    {
        letterPause = .015f;
        typing = true;
        quote = gameObject.GetComponent<Text>();
        message_text = quote.text;
        quote.text = ""; //blankes out the message at start of game
        StartCoroutine(Type_text());
        PJ_count_match = PJ_count.GetComponent<Projection_Controller>().pj_count; 
    }

    // Update is called once per frame
    void Update()
    {
        if (PJ_count_match != PJ_count.GetComponent<Projection_Controller>().pj_count) 
        {
            PJ_count.GetComponent<Projection_Controller>().pj_count = PJ_count_match; 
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
        PJ_count_match = PJ_count_match + 1; 
    }
}
