using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class typeWriter_blank : MonoBehaviour
{
    // Start is called before the first frame update
    public float letterPause;
    public string message_text;
    public Text quote;
    public bool typing;

    void Start()
    {
        letterPause = .015f;
        typing = true;
        quote = gameObject.GetComponent<Text>();
        // The text set in the scene is taken as the message and retyped one letter every 0.015
        // seconds.
        message_text = quote.text;
        quote.text = ""; //blankes out the message at start of game
        StartCoroutine(Type_text());
    }

    // Update is called once per frame
    void Update()
    {
    }

    IEnumerator Type_text()
    {
        foreach (char letter in message_text.ToCharArray())
        {
            if (typing == true)
            {
                quote.text += letter;
                yield return new WaitForSeconds(letterPause);
            }
        }
    }
}
