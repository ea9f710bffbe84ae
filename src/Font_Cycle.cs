using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Swaps between two fonts every 0.25 seconds for as long as the object is active.
/// </summary>
public class Font_Cycle : MonoBehaviour
{
    public Text text_cycle;
    public Font cycle_1;
    public Font cycle_2;

    // Start is called before the first frame update
    void Start()
    {
        // Started by name, so it can also be stopped by name with StopCoroutine.
        StartCoroutine("font_change");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public IEnumerator font_change()
    {
        while (true)
        {
            text_cycle.font = cycle_1;
            yield return new WaitForSeconds(0.25f);
            text_cycle.font = cycle_2;
            yield return new WaitForSeconds(0.25f);
        }

    }
}
