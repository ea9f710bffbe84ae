/*
 * Waits three seconds after Start, then activates PJ_Start, so that object's activation is delayed
 * by that time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Projection_Start : MonoBehaviour
{
    public GameObject PJ_Start;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(start_pj_text());
    }

    public IEnumerator start_pj_text()
    {
        yield return new WaitForSeconds(3f);
        PJ_Start.SetActive(true);
    }

}
