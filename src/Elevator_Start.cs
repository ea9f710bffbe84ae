using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Opens the background, then shows the elevator text after 4 seconds.
/// </summary>
public class Elevator_Start : MonoBehaviour
{
    public GameObject ele_start;

    public Animator black_bg;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(start_text());
        black_bg.SetBool("open", true);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// The 4-second wait scales with Time.timeScale.
    /// </summary>
    public IEnumerator start_text()
    {
        yield return new WaitForSeconds(4f);
        ele_start.SetActive(true);
    }
}
