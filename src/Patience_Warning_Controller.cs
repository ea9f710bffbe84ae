/*
 * Runs a fixed timeline from Start. At 2 seconds it enables text_start's Text and
 * typeWriter_blank, at 7 seconds it sets bg_fade's "open" flag, and at 10 seconds it loads build
 * index 2.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Patience_Warning_Controller : MonoBehaviour
{
    public Animator bg_fade;
    public bool start_fade;
    public GameObject text_start;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(start_sequence());
    }

    public IEnumerator start_sequence()
    {
        yield return new WaitForSeconds(2f);

        text_start.GetComponent<Text>().enabled = true;
        text_start.GetComponent<typeWriter_blank>().enabled = true;

        yield return new WaitForSeconds(5f);

        bg_fade.SetBool("open",true);

        yield return new WaitForSeconds(3f);

        SceneManager.LoadScene(2);
        

    }
}
