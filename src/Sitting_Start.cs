using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows the opening text object after a fixed 3 second delay.
/// </summary>
public class Sitting_Start : MonoBehaviour
{
    public GameObject ST_Start;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(start_st_text());
    }

    public IEnumerator start_st_text()
    {
        yield return new WaitForSeconds(3);

        ST_Start.SetActive(true);
    }
}
