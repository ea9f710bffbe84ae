using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Holds the target scene index; Next_Level_Exe loads a given index on the next frame.
/// </summary>
public class Next_Level : MonoBehaviour
{
    public int scene_level;

    // Start is called before the first frame update
    void Start()
    {
        // Runs when first enabled, replacing any scene_level set before enabling with the current
        // scene's index.
        scene_level = SceneManager.GetActiveScene().buildIndex;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public IEnumerator Next_Level_Exe (int num)
    {
        yield return new WaitForSeconds(0f);
           SceneManager.LoadScene(num);
    }
}
