using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class dialog_cycle_intro : MonoBehaviour
{
    // Start is called before the first frame update
    public List<dialog_generator>intro_01;
    public int text_count;
    public Animator Fade_Anim;
    public GameObject lvl_control;
    /// <summary>
    /// Shows the first intro line at once, so intro_01 needs at least one entry.
    /// </summary>
    void Start()
    {
        text_count = 0;
        gameObject.GetComponent<Text>().text = intro_01[text_count].dialog;

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
            {
            text_count ++;
            if (text_count < intro_01.Count)
            {
                gameObject.GetComponent<Text>().text = intro_01[text_count].dialog;
            }
            else if (text_count == intro_01.Count)
            {
                Fade_bg();
            }

            Debug.Log(text_count);

        }

    }

    public void Fade_bg()
    {
        Fade_Anim.SetBool("open", false);
        // Next_Level loads the next build index after the fade starts.
        StartCoroutine(lvl_control.GetComponent<Next_Level>().Next_Level_Exe(SceneManager.GetActiveScene().buildIndex + 1));
    }
}
