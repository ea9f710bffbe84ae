/*
 * Waits three seconds after Start, then activates receptionist_start, so that object is switched
 * on only after the delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Receptionist_Start : MonoBehaviour
{
    public GameObject receptionist_start;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(receptionist_text_start());
    }

    public IEnumerator receptionist_text_start()
    {
        yield return new WaitForSeconds(3f);
        receptionist_start.SetActive(true);
    } 
}
