/*
 * Fades this object's Text to transparent, starting half a second after Start. Update then lowers
 * the alpha by one per second until it reaches zero, so fully opaque text disappears in about a
 * second. The color is written back to the Text every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Fade_choice : MonoBehaviour
{
    public Color color_choice;
    public bool start_fade;

    // Start is called before the first frame update
    void Start()
    {
        start_fade = false;

        color_choice = GetComponent<Text>().color;
        StartCoroutine(fade());

    }

    // Update is called once per frame
    void Update()
    {
        if (start_fade == true)
        {
            if (color_choice.a > 0)
            {
                color_choice.a += -1 * Time.deltaTime;
            }

            GetComponent<Text>().color = color_choice;
        }
    }

    IEnumerator fade()
    {
        yield return new WaitForSeconds(0.5f);
        start_fade = true;

    }
}
