using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Same as Next_Level but closes a fade animation first, so the load comes 4 seconds after the
/// call.
/// </summary>
public class Next_Level_Wonderville_end : MonoBehaviour
{
    public int scene_level;

    public Animator fade_anim;

    // Start is called before the first frame update
    void Start()
    {
        scene_level = SceneManager.GetActiveScene().buildIndex;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public IEnumerator Next_Level_Exe (int num)
    {
        yield return new WaitForSeconds(1f);
        // Waits 1 second, starts the fade-out, then gives it 3 seconds before loading.
        fade_anim.SetBool("open",false);
        yield return new WaitForSeconds(3f);
           SceneManager.LoadScene(num);
    }
}
