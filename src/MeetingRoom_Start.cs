using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Shows the first line of the meeting room scene after a delay so it begins after the fade-in.
/// </summary>
public class MeetingRoom_Start : MonoBehaviour
{
    public GameObject MR_start;
    // Start is called before the first frame update
    void Start()
    {
       StartCoroutine(start_mr_text());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    IEnumerator start_mr_text()
    {
        yield return new WaitForSeconds(3f);
        MR_start.SetActive(true);
    }

}
