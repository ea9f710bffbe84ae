using UnityEngine;

/// <summary>
/// Points the patience clock at chapter 4 on every frame while it exists.
/// </summary>
public class chapter_4_setter : MonoBehaviour
{
    public GameObject patience_set;
    public chapter_notcher chapter_4;

    // Start is called before the first frame update
    void Start()
    {
        patience_set = GameObject.FindWithTag("pt_clock");
        
    }

    // Update is called once per frame
    void Update()
    {
        if(patience_set != null)
        {
            patience_set.GetComponent<Patience_check>().chap_num = chapter_4;
            
        }
        else
        {
            Debug.Log("no patience_set in scene");
        }
    }
}
