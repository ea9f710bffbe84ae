using UnityEngine;
using FMODUnity;
using FMOD.Studio;

/// <summary>
/// Points the patience clock at chapter 3 on every frame while it exists.
/// </summary>
public class chapter_3_setter : MonoBehaviour
{
    public GameObject patience_set;
    public chapter_notcher chapter_3;

    // Start is called before the first frame update
    void Start()
    {
        patience_set = GameObject.FindWithTag("pt_clock");
        
    }

    // Update is called once per frame
    void Update()
    {
        // The lookup happens once in Start, so a clock spawned later is never found.
        if(patience_set != null)
        {
            patience_set.GetComponent<Patience_check>().chap_num = chapter_3;
            
        }
        else
        {
            Debug.Log("no patience_set in scene");
        }
    }
}
