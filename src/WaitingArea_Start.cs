using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Turns on wa_start 3 seconds after the scene starts.
/// </summary>
public class WaitingArea_Start : MonoBehaviour
{
    public GameObject wa_start;


    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(start_wa_text());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public IEnumerator start_wa_text()
    {
        yield return new WaitForSeconds(3);

        wa_start.SetActive(true);
    }
}
