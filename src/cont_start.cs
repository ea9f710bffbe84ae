using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Ending sequence: shows the two texts, fades out and quits the application after about 15
/// seconds.
/// </summary>
public class cont_start : MonoBehaviour
{
    public GameObject cont_test_01;
    public GameObject cont_text_02;
    public Animator bg_canvas;

    // Start is called before the first frame update
    void Start()
    {
        bg_canvas.SetBool("open", true);
        StartCoroutine(End_cont());
    }

    public IEnumerator End_cont()
    {
        //wait for the Test to finish
        yield return new WaitForSeconds(2);

        cont_test_01.SetActive(true);

        yield return new WaitForSeconds(5);

        cont_text_02.SetActive(true);

        yield return new WaitForSeconds(5);
        //wait for user to read
        bg_canvas.SetBool("open", false);

        yield return new WaitForSeconds(3);

        // Application.Quit has no effect in the editor.
        Application.Quit();
    }
}
