/*
 * Flashes a UI Image's alpha once when the object starts. A coroutine holds selected true for one
 * second. During that second, Update raises alpha by 0.25 per second up to 0.75; afterwards it
 * lowers alpha at the same rate toward 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class image_alpha_flare : MonoBehaviour
{
    // Start is called before the first frame update
    public Color alpha_flare;
    public bool selected;

    void Start()
    {
        selected = false;
        alpha_flare = gameObject.GetComponent<Image>().color;
        StartCoroutine(alpha_go());
    }

    // Update is called once per frame
    void Update()
    {
        if (selected == true)
        {
            if (alpha_flare.a < .75)
            {
               // At this rate one second adds about 0.25, so an image starting at alpha 0 peaks
               // near 0.25, below the 0.75 cap, before selected clears.
               alpha_flare.a += .25f * Time.deltaTime;
                gameObject.GetComponent<Image>().color = alpha_flare;
            }

        }
        else
        {
            if (alpha_flare.a > 0)
            {
              alpha_flare.a -= .25f * Time.deltaTime;
              gameObject.GetComponent<Image>().color = alpha_flare;
            }
        }
    }
    IEnumerator alpha_go()
    {
        selected = true;
        yield return new WaitForSeconds(1);
        selected = false;
    }
}
